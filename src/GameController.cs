using UnityEngine;
using System.Collections;

/// <summary>
/// Runs the run: raises the speed in steps, counts distance, score and the run's mission counters,
/// offers the save-me when the lives are gone and closes the run when it is declined.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController instance;

    // Normal speed is starterSpeed + (countAddSpeed + 1) * speedAdd, the value the powers rebuild;
    // -1 means no step yet, so a run starts at starterSpeed.
    public float speedAdd = 0.5f;
    public int countAddSpeed = -1;
    public bool is_StopAddSpeed, isscenechange;
    public GameObject Flame_1, Flame_2, Flame_3;

    // Seconds between two speed steps.
    const float timeAddSpeed = 10f;
    GUIManager guimanager;
    bool wasPlaying;
    float stepTime, flown, laneFrom, skillFrom;
    int scored;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        guimanager = GameObject.Find("GUI_Player").GetComponent<GUIManager>();
    }

    void Update()
    {
        GameAttribute ga = GameAttribute.gameAttribute;
        // Weather comes with playing and fades when the run stops; the car lights blink from the
        // first run on.
        if (ga.isPlaying != wasPlaying)
        {
            wasPlaying = ga.isPlaying;
            if (!wasPlaying)
            {
                Snow_n_Rain.instance.Rain_Stop();
            }
            else
            {
                // weatherKind picks snow (0) or rain (1); Rain_Stop fades the one it names.
                Snow_n_Rain.weatherKind = Random.Range(0, 2);
                if (Snow_n_Rain.weatherKind == 0) Snow_n_Rain.instance.Snow_Start();
                else Snow_n_Rain.instance.Rain_Start();
            }
            CarLight carLight = GameObject.Find("SettingMaterial").GetComponent<CarLight>();
            if (!carLight.is_light_on)
            {
                carLight.OnPause_Start_Light();
                carLight.OnPause_Start_Indi();
            }
        }
        // Nothing counts while the runner stands: paused, out of lives or at a tutorial checkpoint.
        if (!ga.isPlaying || ga.pause || ga.life <= 0 || GUIManager.istuto_checkpoint)
        {
            return;
        }
        Controller controller = Controller.instance;
        Achivements achievements = Achivements.instance;
        float run = ga.speed * Time.deltaTime;
        ga.distance += run;
        ga.score += run * (GUIManager.Current_TaskLevel + 1);
        // Whole points go to the score missions, and to the no-coin score while no coin is taken.
        int points = (int)ga.score - scored;
        scored += points;
        achievements.MissionScore += points;
        achievements.Onerun_Mission_Score += points;
        if (ga.coin == 0)
        {
            achievements.Onerun_Mission_Score_Without_Coins += points;
        }
        // A lane change starts the straight-run distance again, a jump or roll the no-skill score.
        if (controller.isLaneChange)
        {
            controller.isLaneChange = false;
            laneFrom = ga.distance;
        }
        if (controller.isGymnasticskill)
        {
            controller.isGymnasticskill = false;
            skillFrom = ga.score;
        }
        Objectives.OneRun_SingleLane_Distance = (int)(ga.distance - laneFrom);
        Objectives.No_Gymnastic_Score = (int)(ga.score - skillFrom);
        // Each whole second of flight (rocket or head start) counts for the fly-time missions.
        if (controller.isRocket || controller.isHeadStart)
        {
            flown += Time.deltaTime;
            if (flown >= 1f)
            {
                flown -= 1f;
                achievements.Mission_FlyTime++;
                achievements.Onerun_Mission_Flytime++;
            }
        }
        if (!is_StopAddSpeed)
        {
            stepTime += Time.deltaTime;
            if (stepTime >= timeAddSpeed)
            {
                stepTime = 0f;
                countAddSpeed++;
                ga.speed = ga.starterSpeed + (countAddSpeed + 1) * speedAdd;
            }
        }
    }

    /// <summary>
    /// Called by Controller once the lives are gone: the run stops (so this comes once) and the
    /// save-me is offered.
    /// </summary>
    public void ResetGame()
    {
        GameAttribute.gameAttribute.isPlaying = false;
        guimanager.GameOver();
    }

    /// <summary>
    /// Closes the run when the save-me is declined: keeps coins, score and high score, folds and
    /// saves the mission counters, counts the run for the interstitial, and readies the next run.
    /// </summary>
    public void EndGame()
    {
        GameAttribute ga = GameAttribute.gameAttribute;
        GameData.SaveCoin(GameData.LoadCoin() + ga.coin);
        GameData.SaveTotalScore(GameData.LoadTotalScore() + (int)ga.score);
        if ((int)ga.score > GameData.LoadHighScore())
        {
            GameData.SaveHighScore((int)ga.score);
            Achivements.instance.Mission_Beat_HighScore++;
        }
        // The powers end first: a hover bike still running counts its crash before the save.
        Controller.instance.Reset();
        Achivements.instance.Achivement_Reset();
        Objectives.Reset();
        gamelogic_engine.show_fulladscounter++;

        ga.speed = ga.starterSpeed;
        ga.pause = ga.isPlaying = false;
        ga.life = 1f;
        ga.coin = scored = 0;
        ga.distance = ga.score = stepTime = flown = laneFrom = skillFrom = 0f;
        countAddSpeed = -1;
        is_StopAddSpeed = false;
        CameraFollow.instance.isplaybtn = false;
        Snow_n_Rain.instance.Reset();
        PatternSystem.instance.Reset();
    }
}
