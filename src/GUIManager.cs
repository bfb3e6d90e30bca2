using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The menus and the HUD on "GUI_Player": the home page and its panels, the start, pause and
/// save-me of a run, the first-run tutorial, the mission level, the coin prompt and the leaderboard.
/// </summary>
public class GUIManager : MonoBehaviour
{
    /// <summary>
    /// Mission level, 1 to 30, kept in PlayerPrefs. The multipliers add 2 and 5 to it during a run,
    /// which raises the score level Current_TaskLevel + 1.
    /// </summary>
    public static int Current_TaskLevel;
    // Powers running now; each power lowers it when it ends.
    public static int PowerActive;
    // The panel that opened the coin prompt: "PowerupsHandler", "ScooterHandler", "Achivements" or
    // "PowerBooster".
    public static string Coin_Purchase_Prompt;
    /// <summary>
    /// The tutorial runs until it is finished. str_tuto names the gesture asked for, and the
    /// runner waits while istuto_checkpoint is set.
    /// </summary>
    public static bool istutorial, istuto_checkpoint;
    public static string str_tuto;

    public GameObject HomePage, Story, Convas, Shop, Friend_Panel, Achivement_Panel, Setting_Panel, Objective_Panel;
    public GameObject Pause_Panel, SaveMe_Panel, Danger_Screen, Coin_Purchase_Prompt1, Notify;
    public GameObject Hand, HandCircle, Tutorial_Text;
    /// <summary>
    /// The HUD, shown during a run: 0 score, 1 coins, 2 active powers, 3 deaths, 4 pause button,
    /// 5 head start and 5X buttons with the saved keys and faces, 6 the coin icon MovingCoin flies to.
    /// </summary>
    public GameObject[] Score_Prompt;
    // Runner z of each tutorial step, in the order of Tuto_Steps.
    public float[] Tuto_Pos = { 20, 40, 60, 80, 100, 120, 140 };

    [HideInInspector]
    public bool isplaybtn, isachivement_Complete;
    [HideInInspector]
    public int TotalDeath, TotalGetFriend;

    string[] Tuto_Steps = { "TurnLeft", "TurnRight", "TurnLeft_TurnRight", "Jump", "Slide", "DoubleJump", "DoubleTap" };
    int tuto_step;
    // Where the mission and trophy panels wait while closed: they stay enabled so their goals are
    // checked in a run.
    Vector3 Achivement_Pos, Objective_Pos;

    void Awake()
    {
        Current_TaskLevel = PlayerPrefs.GetInt("Current_TaskLevel", 1);
        PowerActive = 0;
        // PlayerPrefsX reads a never-saved key as false, so a first launch is told by its absence.
        istutorial = !PlayerPrefs.HasKey("istutorial") || PlayerPrefsX.GetBool("istutorial");
        istuto_checkpoint = false;
        str_tuto = "";
        // Level 30 is the last; its three saved tasks finish the missions.
        isachivement_Complete = PlayerPrefs.GetInt("300") + PlayerPrefs.GetInt("301") + PlayerPrefs.GetInt("302") == 3;
        Achivement_Pos = Achivement_Panel.transform.localPosition;
        Objective_Pos = Objective_Panel.transform.localPosition;
    }

    void Start()
    {
        Achivements.instance.LoadData();
        SoundManager.instance.music.mute = PlayerPrefs.GetInt("music", 1) == 0;
        // The story opens on a first launch, which has the tutorial not saved yet.
        if (!PlayerPrefs.HasKey("istutorial"))
        {
            Story.SetActive(true);
        }
        else
        {
            HomePage_true();
        }
        PlayerPrefsX.SetBool("istutorial", istutorial);
    }

    void Update()
    {
        GameAttribute ga = GameAttribute.gameAttribute;
        // The back key on the home page opens gamelogic_engine's exit prompt.
        if (Input.GetKeyDown(KeyCode.Escape) && HomePage.activeSelf)
        {
            gamelogic_engine.is_show_prompt = true;
        }
        if (!isplaybtn)
        {
            return;
        }
        Score_Prompt[0].GetComponent<Text>().text = "Score " + (int)ga.score;
        Score_Prompt[1].GetComponent<Text>().text = "Coins " + ga.coin;
        Score_Prompt[2].GetComponent<Text>().text = "Powers " + PowerActive;
        Score_Prompt[3].GetComponent<Text>().text = "Deaths " + TotalDeath;
        // The next tutorial step stops the runner once it reaches the step's position.
        if (istutorial && ga.isPlaying && !istuto_checkpoint && tuto_step < Tuto_Pos.Length && Controller.instance.transform.position.z >= Tuto_Pos[tuto_step])
        {
            TutorialStep();
        }
    }

    void TutorialStep()
    {
        str_tuto = Tuto_Steps[tuto_step++];
        istuto_checkpoint = true;
        if (str_tuto == "DoubleJump")
        {
            // The step needs the double-jump power; its end lowers PowerActive as a pickup's does.
            PowerActive++;
            Controller.instance.JumpDouble(5f);
            HandAnimation.instance.HandAnimationDoubleJump();
        }
        else if (str_tuto == "DoubleTap")
        {
            // A hover bike for the double tap, which finishes the tutorial.
            TotalGetFriend++;
            GameData.SaveGetFriend(TotalGetFriend);
            HandAnimation.instance.HandAnimationDoubleTap();
        }
        else
        {
            Controller.instance.HandAnimation();
        }
    }

    #region Run
    public void Play_Btn()
    {
        isplaybtn = true;
        tuto_step = 0;
        TotalGetFriend = GameData.LoadFriend();
        HomePage.SetActive(false);
        foreach (GameObject g in Score_Prompt)
        {
            g.SetActive(true);
        }
        GameAttribute.gameAttribute.isPlaying = true;
        GameAttribute.gameAttribute.life = 1;
        Controller.instance.Play();
    }

    // The head start and the 5X multiplier bought in the shop, spent from the HUD during a run.
    public void HeadStart_Btn()
    {
        if (GameData.LoadHeadstart() > 0 && GameAttribute.gameAttribute.isPlaying && !Controller.instance.isHeadStart)
        {
            GameData.SaveHeadstart(GameData.LoadHeadstart() - 1);
            PowerActive++;
            Controller.instance.HeadStart(GameAttribute.gameAttribute.speed * 2f, PlayerPrefs.GetFloat("ItemHeadstart", 3f));
        }
    }

    public void Multiplier5X_Btn()
    {
        if (GameData.Load5XMultiplier() > 0 && GameAttribute.gameAttribute.isPlaying && !Controller.instance.isMultiplier5X)
        {
            GameData.Save5XMultiplier(GameData.Load5XMultiplier() - 1);
            PowerActive++;
            Controller.instance.Multiplier5X(PlayerPrefs.GetFloat("Item5XMultiplier", 3f));
        }
    }

    public void Pause_Btn()
    {
        GameAttribute.gameAttribute.pause = true;
        Pause_Panel.SetActive(true);
    }

    public void Resume_Btn()
    {
        GameAttribute.gameAttribute.pause = false;
        Pause_Panel.SetActive(false);
    }

    // GameController.ResetGame: the lives are gone, the save-me is offered.
    public void GameOver()
    {
        SaveMe_Panel.SetActive(true);
    }

    // One key revives the run where it stopped.
    public void SaveMe_Btn()
    {
        if (GameData.LoadKey() < 1)
        {
            return;
        }
        GameData.SaveKey(GameData.LoadKey() - 1);
        Coin_Key_Details.instance.KeyUpdate();
        SaveMe_Panel.SetActive(false);
        GameAttribute.gameAttribute.life = 1;
        GameAttribute.gameAttribute.isPlaying = true;
        Controller.instance.SaveMeReset();
    }

    public void SaveMe_Close_Btn()
    {
        GameController.instance.EndGame();
        isplaybtn = false;
        HomePage_true();
    }

    IEnumerator DangerScreen()
    {
        Danger_Screen.SetActive(true);
        yield break;
    }

    IEnumerator DangerScreen_Close()
    {
        Danger_Screen.SetActive(false);
        yield break;
    }
    #endregion

    #region Panels
    public void HomePage_true()
    {
        HomePage.SetActive(true);
        Friend_Panel.SetActive(false);
        Setting_Panel.SetActive(false);
        Objective_Panel.transform.localPosition = Objective_Pos;
        SaveMe_Panel.SetActive(false);
        foreach (GameObject g in Score_Prompt)
        {
            g.SetActive(false);
        }
    }

    // The panels below are named after ButtonAnimation.TypeItem, whose press calls them.
    void Upgrade()
    {
        HomePage.SetActive(false);
        Shop.GetComponent<Shop1>().ShowLastPanel();
    }

    void Upgrade_Back()
    {
        Shop.GetComponent<Shop1>().Back_Btn();
    }

    void Friend()
    {
        Facebook_Btn();
    }

    void Character()
    {
        Application.LoadLevel("Shop");
    }

    // The mission panel opens at the origin, where Achivements spawns no popups, and is enabled
    // again so it reloads the saved coins and the level's tasks.
    void Achivement()
    {
        HomePage.SetActive(false);
        Achivement_Panel.transform.localPosition = Vector3.zero;
        Achivement_Panel.SetActive(false);
        Achivement_Panel.SetActive(true);
    }

    public void AchivementDestroy()
    {
        Achivement_Panel.transform.localPosition = Achivement_Pos;
        HomePage.SetActive(true);
    }

    void Setting()
    {
        HomePage.SetActive(false);
        Setting_Panel.SetActive(true);
    }

    void Setting_Back()
    {
        HomePage_true();
    }

    void Objective()
    {
        HomePage.SetActive(false);
        Objective_Panel.transform.localPosition = Vector3.zero;
    }

    void Objective_Back()
    {
        HomePage_true();
    }

    // Sound effects and music are switched and the choice kept ("sfx" is what SoundManager reads).
    void Setting_SFX()
    {
        SoundManager.sfx = 1 - SoundManager.sfx;
        PlayerPrefs.SetInt("sfx", SoundManager.sfx);
    }

    void Setting_Music()
    {
        SoundManager.instance.music.mute = !SoundManager.instance.music.mute;
        PlayerPrefs.SetInt("music", SoundManager.instance.music.mute ? 0 : 1);
    }

    void Setting_PlayTutorial()
    {
        istutorial = true;
        PlayerPrefsX.SetBool("istutorial", true);
    }

    // The prompt closes and the panel that asked opens again: the missions or the shop's boosts.
    public void Coin_Purchase_Prompt_False()
    {
        Coin_Purchase_Prompt1.SetActive(false);
        if (Coin_Purchase_Prompt == "Achivements")
        {
            Achivement();
        }
        else
        {
            Shop.GetComponent<Shop1>().ShowLastPanel();
        }
    }

    // The leaderboard; enabling it again makes TopRunner reload the list.
    public void Facebook_Btn()
    {
        HomePage.SetActive(false);
        Friend_Panel.SetActive(false);
        Friend_Panel.SetActive(true);
    }

    public void Facebook_Close()
    {
        HomePage_true();
    }

    // After a trophy claim: the home page's key total and the claim badge.
    public void NotifyUpdate()
    {
        HomePage.GetComponent<Coin_Key_Details>().KeyUpdate();
        Notify.SetActive(Objectives.No_of_Claims > 0);
    }
    #endregion

    #region Missions
    /// <summary>
    /// The three tasks of the level are done: the next level's tasks are set up on the panel.
    /// </summary>
    public void AchivementCompleted()
    {
        if (isachivement_Complete)
        {
            return;
        }
        GameData.SaveMissionComplete(GameData.LoadMissionComplete() + 1);
        Objectives.OneRun_MissionComplete++;
        // The multipliers' bonus is left out of the level.
        int bonus = (Controller.instance.isMultiply ? 2 : 0) + (Controller.instance.isMultiplier5X ? 5 : 0);
        if (Current_TaskLevel - bonus == 30)
        {
            isachivement_Complete = true;
        }
        else
        {
            Current_TaskLevel++;
        }
        PlayerPrefs.SetInt("Current_TaskLevel", Current_TaskLevel - bonus);
        // Enabling the panel again assigns the new tasks; their done flags and the bar start empty.
        foreach (Achivements.Achivement a in Achivements.instance.achivment)
        {
            a.Task_Done = 0;
        }
        Achivements.instance.Progress_Bar.GetComponent<Image>().fillAmount = 0f;
        Achivements.instance.Percent_Text.GetComponent<Text>().text = "0 %";
        Achivements.instance.gameObject.SetActive(false);
        Achivements.instance.gameObject.SetActive(true);
    }

    // After a skip: the skip's coin count finishes (and saves) before the panel is enabled again.
    IEnumerator Achivement_Wait()
    {
        while (Coin_Key_Details.instance.iscoinupdate)
        {
            yield return null;
        }
        AchivementCompleted();
    }
    #endregion
}
