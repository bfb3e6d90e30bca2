/*
 * Tracks progress for a set of three tasks chosen by GUIManager.Current_TaskLevel and drives the
 * panel that shows them. Each time the panel is enabled, AchivementAssign fills the achivment
 * slots with titles, targets, counter types and skip prices. Every frame, Update compares each
 * open slot's counter with its Target. A slot that is reached, or paid for with a skip, is saved
 * in PlayerPrefs under a key made of the level and the slot index. CheckAchivement_Complete then
 * recounts those keys and sets the progress bar, and when all three are saved it passes control to
 * GUIManager, either directly or after a one-second coroutine. Lifetime counters are written and
 * read through GameData by SaveData and LoadData, while Achivement_Reset zeroes the one-run
 * counters between runs.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Mission panel for the current task level. It holds the progress counters, sets up the level's
/// three tasks, checks them every frame, saves which are done, and handles paid skips.
/// </summary>
public class Achivements : MonoBehaviour
{
    /// <summary>
    /// Lifetime counters are kept across runs through SaveData and LoadData. The Onerun_ counters
    /// are cleared by Achivement_Reset and are never saved.
    /// </summary>
    [HideInInspector]
    public int MissionCoin;
    /// <summary>
    /// Lifetime score total, saved and loaded through GameData. Levels 14, 18 and 24 compare it in
    /// slot 0 against 100000, 250000 and 500000, so whatever total remains after one of these
    /// levels counts toward the next.
    /// </summary>
    [HideInInspector]
    public int MissionScore;
    /// <summary>
    /// Lifetime powerup count. Level 1 slot 2 compares it against 2, level 9 slot 1 against 12 and
    /// level 18 slot 2 against 25.
    /// </summary>
    [HideInInspector]
    public int MissionPowerups;
    /// <summary>
    /// Lifetime jump count, read only by level 2 slot 2 against a target of 20.
    /// </summary>
    [HideInInspector]
    public int MissionJump;
    /// <summary>
    /// Lifetime sprint count, read by level 3 slot 0 (target 2) and level 11 slot 1 (target 5).
    /// </summary>
    [HideInInspector]
    public int MissionSprint;
    /// <summary>
    /// Lifetime count read by six levels: 3, 6, 17, 21, 25 and 28, with targets 2, 1, 5, 8, 12 and
    /// 10. Level 6 asks for 1, which is below level 3's 2, so a kept value of 2 or more already
    /// meets level 6 slot 0 on its first frame.
    /// </summary>
    [HideInInspector]
    public int Mission_Hoverbike_use;
    /// <summary>
    /// Lifetime count read by level 3 slot 2 and level 30 slot 0, both with a target of 30.
    /// </summary>
    [HideInInspector]
    public int Mission_Roll;
    /// <summary>
    /// One-run count, zeroed by Achivement_Reset and not written by SaveData. Levels 2, 13 and 26
    /// compare it against 200, 400 and 750.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Coin;
    /// <summary>
    /// One-run count used by six levels: 1, 4, 9, 15, 23 and 26, with targets 1000, 6000, 20000,
    /// 50000, 120000 and 250000. Achivement_Reset zeroes it and SaveData leaves it out.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Score;
    /// <summary>
    /// One-run count held as a whole int, compared at levels 6, 12 and 30 against 10, 15 and 50.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Flytime;
    /// <summary>
    /// Lifetime count saved through GameData and read only by level 2 slot 1, against a target of
    /// 10.
    /// </summary>
    [HideInInspector]
    public int Mission_FlyTime;
    /// <summary>
    /// Lifetime count read by levels 4, 15 and 20 against 2000, 40000 and 8000. The skip methods in
    /// this class deduct from TotalCoin but do not add to this counter.
    /// </summary>
    [HideInInspector]
    public int Mission_Spend_Coins;
    /// <summary>
    /// Lifetime count read by levels 4, 11 and 20 against 20, 40 and 80. Each level sets a higher
    /// target on the same saved total.
    /// </summary>
    [HideInInspector]
    public int Mission_Dodge_Barrier;
    /// <summary>
    /// One-run count read by levels 5, 18, 25 and 30 against 30, 40, 50 and 30. It must reach the
    /// target between two calls of Achivement_Reset.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Jump;
    /// <summary>
    /// Lifetime count read by levels 5, 19 and 24 against 1, 3 and 6.
    /// </summary>
    [HideInInspector]
    public int Mission_HoverBike_Purchase;
    /// <summary>
    /// Lifetime count read only by level 6 slot 2, with a target of 2.
    /// </summary>
    [HideInInspector]
    public int Mission_Magnet;
    /// <summary>
    /// Lifetime value read only by level 7 slot 0. There it is compared with the fixed number 500
    /// like any other counter; this class holds no high score to compare it with.
    /// </summary>
    [HideInInspector]
    public int Mission_Beat_HighScore;
    /// <summary>
    /// Lifetime count read by levels 7, 14 and 22 against 2, 8 and 15.
    /// </summary>
    [HideInInspector]
    public int Mission_JetPack;
    /// <summary>
    /// One-run count read by levels 7 and 16 against 3 and 8, and cleared by Achivement_Reset.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_BumpedTrain;
    /// <summary>
    /// One-run count read by levels 8, 13 and 23 against 30, 40 and 50.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Roll;
    /// <summary>
    /// Lifetime count read by level 8 slot 1 (target 1) and level 17 slot 0 (target 3).
    /// </summary>
    [HideInInspector]
    public int Mission_Hoverbike_Use_withoutcrashing;
    /// <summary>
    /// Lifetime count read by five levels: 8, 12, 16, 19 and 27, with targets 40, 160, 15, 240 and
    /// 1200. Level 16's target of 15 is below level 12's 160, so a total that cleared level 12 and
    /// was not lowered since meets level 16 slot 0 at once.
    /// </summary>
    [HideInInspector]
    public int Mission_Coin_with_Magnet;
    /// <summary>
    /// Lifetime count read by levels 9, 15, 19, 21 and 26 against 2, 4, 4, 10 and 8.
    /// </summary>
    [HideInInspector]
    public int Mission_Jump_Train;
    /// <summary>
    /// Lifetime count that SaveData and LoadData carry and that Update has a case for. None of the
    /// level branches in AchivementAssign assigns its type to a slot.
    /// </summary>
    [HideInInspector]
    public int Mission_Coin_without_Magnet;
    /// <summary>
    /// Lifetime count read by levels 10 and 22 against 50 and 200.
    /// </summary>
    [HideInInspector]
    public int Mission_Roll_Middle_lane;
    /// <summary>
    /// Lifetime count read by level 11 slot 2 (target 2) and level 29 slot 1 (target 5).
    /// </summary>
    [HideInInspector]
    public int Mission_Bump_Boxes;
    /// <summary>
    /// One-run count read by levels 12, 17 and 28 against 2, 3 and 5.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Magnet;
    /// <summary>
    /// Lifetime count read by levels 13, 21 and 29 against 4, 8 and 10.
    /// </summary>
    [HideInInspector]
    public int Mission_Heart;
    /// <summary>
    /// One-run count read by levels 14 and 20 against 3 and 4.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Sprint;
    /// <summary>
    /// One-run count read by levels 16 and 27 against 2 and 3.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Jetpack;
    /// <summary>
    /// One-run count read by levels 23 and 27 against 3 and 4.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Jump_Trains;
    /// <summary>
    /// Lifetime total that Achivement_Reset increases by the run value before SaveData runs. Levels
    /// 10 and 24 test it, summed with the run value, against 4000 and 120000.
    /// </summary>
    [HideInInspector]
    public int Mission_Score_Without_Coins;
    /// <summary>
    /// Run part of the score-without-coins sum. It has no enum value or Update case of its own:
    /// Update reads it only inside that sum, and Achivement_Reset moves it into the lifetime total.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Score_Without_Coins;
    /// <summary>
    /// Lifetime count read only by level 25 slot 2, with a target of 4.
    /// </summary>
    [HideInInspector]
    public int Mission_Hoverbike_Use_Crashing;
    /// <summary>
    /// One-run count read only by level 28 slot 0, with a target of 30.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Dodge;
    /// <summary>
    /// One-run count read only by level 29 slot 0, with a target of 4. Achivement_Reset zeroes it
    /// and SaveData leaves it out.
    /// </summary>
    [HideInInspector]
    public int Onerun_Mission_Hoverbike_Use_withoutcrashing;

    /// <summary>
    /// Each task slot stores one of these to choose which counter Update compares against its
    /// Target. Null is the default value of an unassigned slot, and it matches no case in Update.
    /// </summary>
    public enum TypeAchivement
    {
        Null,
        /// <summary>
        /// Each value from here through Onerun_Mission_Hoverbike_Use_withoutcrashing shares its
        /// name with a counter field above and has exactly one case in Update that reads that
        /// field. A new task type therefore needs all three: a field, a value here and a case.
        /// </summary>
        MissionCoin,
        MissionScore,
        MissionPowerups,
        MissionJump,
        MissionSprint,
        Mission_Hoverbike_use,
        Mission_Roll,
        Onerun_Mission_Coin,
        Onerun_Mission_Score,
        Onerun_Mission_Flytime,
        Mission_FlyTime,
        Mission_Spend_Coins,
        Mission_Dodge_Barrier,
        Onerun_Mission_Jump,
        Mission_HoverBike_Purchase,
        Mission_Magnet,
        Mission_Beat_HighScore,
        Mission_JetPack,
        Onerun_Mission_BumpedTrain,
        Onerun_Mission_Roll,
        Mission_Hoverbike_Use_withoutcrashing,
        Mission_Coin_with_Magnet,
        Mission_Jump_Train,
        Mission_Coin_without_Magnet,
        Mission_Roll_Middle_lane,
        Mission_Bump_Boxes,
        Onerun_Mission_Magnet,
        Mission_Heart,
        Onerun_Mission_Sprint,
        Onerun_Mission_Jetpack,
        Onerun_Mission_Jump_Trains,
        Mission_Score_Without_Coins,
        Mission_Hoverbike_Use_Crashing,
        Onerun_Mission_Dodge,
        Onerun_Mission_Hoverbike_Use_withoutcrashing,

        /// <summary>
        /// Friend through GetDoubleJump have no case in Update. A slot holding one of them falls
        /// through the switch and is not completed there.
        /// </summary>
        Friend,
        TotalScore,
        GetMagnet,
        GetSprint,
        GetMultiplier,
        GetJetPack,
        GetDoubleJump,
        
        /// <summary>
        /// FlyTime, No_Of_Death and CurrentScore likewise have no Update case, and no counter field
        /// in this class has their exact names.
        /// </summary>
        FlyTime,
        No_Of_Death
        ,
        CurrentScore
    }
    /// <summary>
    /// Set in OnEnable, so it points at the most recently enabled panel.
    /// </summary>
    public static Achivements instance;
    // Achivement Progress Incomplete UI
    public GameObject AchivementsFinish;
    /// <summary>
    /// OnEnable turns this on and AchivementsFinish off before every assign. The level 30 branch of
    /// AchivementAssign is the only code here that reverses them.
    /// </summary>
    public GameObject AchivementsPending;
    /// <summary>
    /// Needs an Image component. Start sets its fillAmount to 0, and CheckAchivement_Complete sets
    /// 0.3, 0.66 and 1 for one, two and three saved tasks.
    /// </summary>
    public GameObject Progress_Bar;
    /// <summary>
    /// Needs a UI Text component, kept in step with the bar: "0 %", "33 %", "66 %" and "100 %".
    /// </summary>
    public GameObject Percent_Text;
    /// <summary>
    /// One label serves all three slots. Each level branch writes the price with " coins" appended,
    /// for example "600 coins" at level 2.
    /// </summary>
    public GameObject SkipAmount_Text;
    /// <summary>
    /// Update, the skip buttons and CheckAchivement_Complete use indices 0, 1 and 2. The skip
    /// buttons and AchivementAssign expect exactly three slots.
    /// </summary>
    public Achivement[] achivment;
    /// <summary>
    /// Serializable so that each slot, with its object references and numbers, can be filled in the
    /// Inspector as an element of achivment.
    /// </summary>
    [System.Serializable]
    public class Achivement
    {
        /// <summary>
        /// Needs a UI Text component. AchivementAssign writes the level's task title here,
        /// including any "\n" line breaks in the title.
        /// </summary>
        public GameObject Text; // Title Text
        /// <summary>
        /// Compared with &gt;=, so a counter equal to Target completes the task: a level 2 slot 2
        /// counter of exactly 20 completes "Jump 20 times". A skip copies this value into the
        /// counter.
        /// </summary>
        public int Target;// Achivement target 
        /// <summary>
        /// Shown when the slot is done or skipped. The skip methods show it at once, before Update
        /// has saved the task.
        /// </summary>
        public GameObject Done_Image;
        /// <summary>
        /// Shown while the slot is open. The skip methods hide it on a paid skip, and Update hides
        /// it when the task completes or when its saved key reads 1.
        /// </summary>
        public GameObject SkipBtn;
        /// <summary>
        /// AchivementAssign writes this as (level + 1) * 200, so every slot of a level has the same
        /// price. Level 7 gives 8 * 200 = 1600.
        /// </summary>
        public int SkipAmount; // Amount of coins needed to skip the task
        /// <summary>
        /// 1 once the task is done or skipped, 0 otherwise. Update only evaluates slots still at 0.
        /// </summary>
        public int Task_Done;
        /// <summary>
        /// Set by a skip button and consumed by Update on its next pass, which also clears it.
        /// </summary>
        public bool isskip;


        /// <summary>
        /// Chooses the case that Update evaluates. AchivementAssign overwrites it for levels 1 to
        /// 30, except when level 30 shows the finished view; then the slots keep their previous
        /// types.
        /// </summary>
        public TypeAchivement typeachivement;
    }

    /// <summary>
    /// Shows level + 1 followed by X, so level 30 gives "31X".
    /// </summary>
    public GameObject Achivement_Level_Text;

    /// <summary>
    /// A local copy of the coin balance, loaded in OnEnable. The skip buttons deduct from this copy
    /// and push it out through CoinUpdate.
    /// </summary>
    private int TotalCoin; // Temp Total Coin

    /// <summary>
    /// CheckAchivement_Complete recomputes this from saved keys. Update adds to it after each
    /// completion.
    /// </summary>
    [HideInInspector]
    public int TaskCounter = 0;

    /// <summary>
    /// Prefab cloned by AchivementPromptTrue. The clone must carry an Animation component and an
    /// AchivementDone component, because both are used on it.
    /// </summary>
    public GameObject AchivementCompeletePrompt;

    /// <summary>
    /// Found by name in Start and null before that. AchivementPromptTrue, Back_Btn, the skip
    /// methods' purchase path, the three-task branch of CheckAchivement_Complete and Wait all go
    /// through it.
    /// </summary>
    GUIManager guimanager;

    /// <summary>
    /// Public flag. OnEnable and TaskDone set it true, and the end of every
    /// CheckAchivement_Complete sets it false, so it reads false after any check.
    /// </summary>
    public bool istaskdone = false;

    bool isachivement_1;
    bool isachivement_2;
    bool isachivement_3;

    GameObject Coin_Purchase_Prompt;

    /// <summary>
    /// Start runs after the first OnEnable. guimanager is therefore still null during that first
    /// AchivementAssign, which matters for the level-30 branch.
    /// </summary>
    void Start()
    {
        // Requires an active object named GUI_Player that carries a GUIManager. GameObject.Find
        // returns null if there is none, and the GetComponent call then throws before the bar is
        // reset.
        guimanager = GameObject.Find("GUI_Player").GetComponent<GUIManager>();
        // Clear the bar first. CheckAchivement_Complete leaves it untouched when no task is saved
        // as done.
        Progress_Bar.GetComponent<Image>().fillAmount = 0.0f;
        Percent_Text.GetComponent<Text>().text = "0 %";
        // Runs after guimanager is assigned, because with all three keys of the level set it
        // reaches guimanager.AchivementCompleted. The first OnEnable runs before this point, while
        // guimanager is still null.
        CheckAchivement_Complete();
    }

    /// <summary>
    /// Runs every time the panel opens. It rebuilds the current level's tasks from
    /// GUIManager.Current_TaskLevel and shows the pending view. AchivementAssign may switch that
    /// view to finished at level 30.
    /// </summary>
    void OnEnable()
    {
        instance = this;
        // Raised before the assign; the next CheckAchivement_Complete lowers it again.
        istaskdone = true;
        // The balance is re-read on each open, so the skip buttons charge against the saved coin
        // total.
        TotalCoin = GameData.LoadCoin();
        AchivementsPending.SetActive(true);
        AchivementsFinish.SetActive(false);
        // GUIManager.Current_TaskLevel must hold the wanted level before the panel is enabled.
        // Slots get their tasks only here, while Update, TaskDone and CheckAchivement_Complete
        // read the level again on each call to build their keys.
        AchivementAssign(GUIManager.Current_TaskLevel);

    }

    /// <summary>
    /// Recounts the saved keys through CheckAchivement_Complete, refreshing TaskCounter, the bar
    /// and the percent text in the same way as the check at the end of Start.
    /// </summary>
    void wait()
    {
        CheckAchivement_Complete();
    }

    /// <summary>
    /// Checks every slot each frame. Once a slot's Task_Done becomes 1, its case is skipped
    /// entirely. This keeps each completion prompt, TaskDone call and TaskCounter increment to a
    /// single firing per task.
    /// </summary>
    void Update()
    {
        // Slots are handled in index order within a frame. When two counters pass their targets in
        // the same frame, slot 0's prompt, save and TaskDone run before slot 1's, and TaskCounter
        // rises once per slot.
        for (int i = 0; i < achivment.Length; i++)
        {
            // A slot whose type has no case, such as Null, passes through the switch without any
            // change to its images or button.
            switch (achivment[i].typeachivement)
            {
                // Level 7 slot 0 is the only slot given this type, with a target of 500. A kept
                // lifetime value of 500 or more completes it on the first frame after level 7 is
                // assigned.
                case TypeAchivement.Mission_Beat_HighScore:
                    // Every case below follows the same pattern. First, a pending skip forces the
                    // counter to Target and saves the task as done. Then the counter is compared
                    // with Target. If the target is not met, the saved key decides whether the
                    // slot shows as done.
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Raising the counter to Target makes the comparison just below
                            // succeed in the same frame. A skip therefore goes through the normal
                            // completion path.
                            Mission_Beat_HighScore = achivment[i].Target;
                            // Setting Task_Done does not stop the completion branch below from
                            // running in this frame, because that branch tests the counter. It
                            // does stop the outer check from entering this slot again from the
                            // next frame.
                            achivment[i].Task_Done = 1;
                            // Save key is the level number followed by the slot index, for example
                            // level 3, slot 1 gives "31".
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        // Beat high score is achivement
                        if (Mission_Beat_HighScore >= achivment[i].Target)
                        {
                            // The prompt runs before TaskDone. Its TaskCounter > 0 check therefore
                            // sees the count from before this task was saved.
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            // Set after TaskDone, which may already have reached GUIManager if
                            // this was the level's third task. The images still update in the same
                            // frame.
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            // This is added after TaskDone has already recomputed TaskCounter from
                            // the saved keys.
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            // Reached when Task_Done is still 0 in memory but the saved key
                            // already reads 1. The view follows the save, and this path runs no
                            // prompt, no TaskDone and no TaskCounter change.
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            // Runs every frame while the task is open. After a skip press hides
                            // the button, the next Update raises the counter to Target, so this
                            // branch does not show the button again.
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Used by level 11 slot 2 and level 29 slot 1. Because the counter is lifetime, a
                // kept value of 3 leaves level 29 needing 5 - 3 = 2 more.
                case TypeAchivement.Mission_Bump_Boxes:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 29 slot 1: the counter becomes 5 and key "291"
                            // is saved as 1.
                            Mission_Bump_Boxes = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        // Bump into boxes is achivement
                        if (Mission_Bump_Boxes >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Five levels share this lifetime counter. A skip or completion at one level
                // leaves its value in place for the later ones.
                case TypeAchivement.Mission_Coin_with_Magnet:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip at level 27 writes 1200 here. SaveData, which
                            // Achivement_Reset calls, then stores that value with the other
                            // lifetime counters.
                            Mission_Coin_with_Magnet = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        // Coin with Magnet is achivement
                        if (Mission_Coin_with_Magnet >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;

                // Targets for levels 1, 5, 10 and 22 rise from 500 to 15000 on this one lifetime
                // counter. A total of 2600 left from earlier play therefore already meets level
                // 5's 2500.
                case TypeAchivement.MissionCoin:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 1 slot 0: MissionCoin becomes 500 and key "10"
                            // is saved as 1. The "1" and the "0" are joined as strings, not added.
                            MissionCoin = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (MissionCoin >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Shared by six levels. Achivement_Reset zeroes this counter between runs, so only
                // a score reached within one run can pass the check.
                case TypeAchivement.Onerun_Mission_Score:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            Onerun_Mission_Score = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        // Example at level 4 slot 2: a run that ends at 5999 leaves the slot open,
                        // and the reset returns the counter to 0. A run that reaches 6000
                        // completes the task and saves key "42".
                        if (Onerun_Mission_Score >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Level 1 slot 2 uses this case with a target of 2, the smallest of its three
                // targets. The counter keeps its value for levels 9 and 18.
                case TypeAchivement.MissionPowerups:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            MissionPowerups = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        // At level 9 slot 1, a counter of 11 keeps the skip button visible.
                        // Reaching 12 completes the task and saves key "91".
                        if (MissionPowerups >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Targets up to 500000 at level 24 fit well within the int counter, whose maximum
                // is 2147483647.
                case TypeAchivement.MissionScore:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // The counter is assigned, not increased, so after a skip at level 14
                            // it reads exactly 100000.
                            MissionScore = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (MissionScore >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Level 2 slot 2 is the only slot given this type.
                case TypeAchivement.MissionJump:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 2 slot 2: key "22" is saved as 1 and MissionJump
                            // becomes 20.
                            MissionJump = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (MissionJump >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Level 3 slot 0 (target 2) and level 11 slot 1 (target 5) use this case.
                case TypeAchivement.MissionSprint:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip at level 3 sets the counter to 2. Level 11 then needs it to
                            // rise by 3 more to reach 5.
                            MissionSprint = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (MissionSprint >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Six levels share this case, and their targets do not only rise: level 6 asks for
                // 1 after level 3 asked for 2, and level 28 asks for 10 after level 25 asked for
                // 12.
                case TypeAchivement.Mission_Hoverbike_use:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip at level 25 sets the counter to 12. That already exceeds the
                            // level 28 target of 10 if nothing lowers it before then.
                            Mission_Hoverbike_use = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Hoverbike_use >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Level 3 slot 2 and level 30 slot 0 both ask for 30 on this lifetime counter, so
                // a kept value of 30 or more completes level 30 slot 0 on its first frame.
                case TypeAchivement.Mission_Roll:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip at level 3 stores 30 here. That value alone meets the level
                            // 30 target for as long as it stays at 30 or more.
                            Mission_Roll = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Roll >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 2, 13 and 26 use this one-run case, in slot 0, slot 2 and slot 0.
                case TypeAchivement.Onerun_Mission_Coin:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // After a skip, the counter holds the target only until the next
                            // Achivement_Reset zeroes it. The saved key, not the counter, keeps
                            // the slot done.
                            Onerun_Mission_Coin = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_Coin >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Used at levels 6, 12 and 30. The field is an int, so the comparison is in whole
                // units: a value of 9 fails the level 6 target of 10.
                case TypeAchivement.Onerun_Mission_Flytime:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 30 slot 2: the counter becomes 50 and key "302"
                            // is saved as 1.
                            Onerun_Mission_Flytime = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_Flytime >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Only level 2 slot 1 uses this lifetime counter, with a target of 10.
                case TypeAchivement.Mission_FlyTime:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 2 slot 1: key "21" is saved as 1 and the counter
                            // becomes 10.
                            Mission_FlyTime = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_FlyTime >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 4, 15 and 20 use this case. Level 20's target of 8000 is below level 15's
                // 40000, so a total that met level 15 also meets level 20 while it stays at 40000
                // or more.
                case TypeAchivement.Mission_Spend_Coins:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip costs coins through TotalCoin but does not add to this
                            // counter. The only change this case makes to the counter is setting
                            // it to the target.
                            Mission_Spend_Coins = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Spend_Coins >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 4, 11 and 20 use this lifetime counter, with targets 20, 40 and 80.
                case TypeAchivement.Mission_Dodge_Barrier:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip at level 11 sets the counter to 40, which leaves 40 more for
                            // level 20's target of 80.
                            Mission_Dodge_Barrier = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Dodge_Barrier >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Used at levels 5, 18, 25 and 30. As a one-run counter, it must reach the target
                // before Achivement_Reset zeroes it.
                case TypeAchivement.Onerun_Mission_Jump:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 18 slot 1: the counter becomes 40 and key "181"
                            // is saved as 1.
                            Onerun_Mission_Jump = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_Jump >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 5, 19 and 24 use this lifetime counter, with targets 1, 3 and 6.
                case TypeAchivement.Mission_HoverBike_Purchase:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip at level 5 sets the count to 1, so level 19 then needs it to
                            // reach 3.
                            Mission_HoverBike_Purchase = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_HoverBike_Purchase >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Level 6 slot 2 is the only slot given this type.
                case TypeAchivement.Mission_Magnet:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 6 slot 2: the counter becomes 2 and key "62" is
                            // saved as 1.
                            Mission_Magnet = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Magnet >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 7, 14 and 22 use this lifetime counter, with targets 2, 8 and 15.
                case TypeAchivement.Mission_JetPack:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip at level 14 sets the counter to 8, which leaves 7 more for
                            // level 22's target of 15.
                            Mission_JetPack = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_JetPack >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 7 and 16 use this one-run case, so all 3 or all 8 bumps must fall within
                // one run.
                case TypeAchivement.Onerun_Mission_BumpedTrain:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 16 slot 2: the counter becomes 8 and key "162"
                            // is saved as 1. The next reset returns the counter to 0, while the
                            // key keeps the slot done.
                            Onerun_Mission_BumpedTrain = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_BumpedTrain >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 8, 13 and 23 use this one-run case.
                case TypeAchivement.Onerun_Mission_Roll:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 23 slot 2: the counter becomes 50 and key "232"
                            // is saved as 1.
                            Onerun_Mission_Roll = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_Roll >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Level 8 slot 1 (target 1) and level 17 slot 0 (target 3) use this lifetime
                // counter.
                case TypeAchivement.Mission_Hoverbike_Use_withoutcrashing:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip at level 8 sets the counter to 1, so level 17 later needs it
                            // to reach 3.
                            Mission_Hoverbike_Use_withoutcrashing = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Hoverbike_Use_withoutcrashing >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Five levels share this lifetime counter. Level 19 repeats level 15's target of
                // 4, and level 26 asks for 8 after level 21 asked for 10, so a total that cleared
                // level 21 meets level 26 while it stays at 10 or more.
                case TypeAchivement.Mission_Jump_Train:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 9 slot 2: the counter becomes 2 and key "92" is
                            // saved as 1.
                            Mission_Jump_Train = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Jump_Train >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // No level branch in AchivementAssign assigns this type. This case therefore runs
                // only when a slot holds the type from elsewhere.
                case TypeAchivement.Mission_Coin_without_Magnet:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip writes the target into this lifetime counter, which SaveData
                            // then stores.
                            Mission_Coin_without_Magnet = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Coin_without_Magnet >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 10 and 22 use this lifetime counter, with targets 50 and 200.
                case TypeAchivement.Mission_Roll_Middle_lane:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip at level 10 sets the counter to 50, so level 22 needs 150
                            // more.
                            Mission_Roll_Middle_lane = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Roll_Middle_lane >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 12, 17 and 28 use this one-run case, with targets 2, 3 and 5.
                case TypeAchivement.Onerun_Mission_Magnet:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 28 slot 1: the counter becomes 5 and key "281"
                            // is saved as 1.
                            Onerun_Mission_Magnet = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_Magnet >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 13, 21 and 29 use this lifetime counter, with targets 4, 8 and 10.
                case TypeAchivement.Mission_Heart:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip at level 21 sets the counter to 8, so level 29 needs 2 more.
                            Mission_Heart = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Heart >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 14 and 20 use this one-run case, with targets 3 and 4.
                case TypeAchivement.Onerun_Mission_Sprint:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 14 slot 2: the counter becomes 3 and key "142"
                            // is saved as 1.
                            Onerun_Mission_Sprint = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_Sprint >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 16 and 27 use this one-run case, with targets 2 and 3.
                case TypeAchivement.Onerun_Mission_Jetpack:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 27 slot 1: the counter becomes 3 and key "271"
                            // is saved as 1.
                            Onerun_Mission_Jetpack = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_Jetpack >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 23 and 27 use this one-run case, with targets 3 and 4.
                case TypeAchivement.Onerun_Mission_Jump_Trains:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 27 slot 0: the counter becomes 4 and key "270"
                            // is saved as 1.
                            Onerun_Mission_Jump_Trains = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_Jump_Trains >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Levels 10 and 24 use this case. It is the only case whose check adds two fields
                // together.
                case TypeAchivement.Mission_Score_Without_Coins:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // A skip sets only the lifetime part, and the run part is added on
                            // top. Example at level 10: a lifetime value set to 4000 plus a run
                            // value of 250 gives 4250, which passes the target of 4000.
                            Mission_Score_Without_Coins = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        // This task counts the saved total plus the current run's value.
                        // Achivement_Reset folds the run value into the total, so the sum stays
                        // the same across that reset.
                        if (Mission_Score_Without_Coins + Onerun_Mission_Score_Without_Coins >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Level 25 slot 2 is the only slot given this type, with a target of 4.
                case TypeAchivement.Mission_Hoverbike_Use_Crashing:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 25 slot 2: the counter becomes 4 and key "252"
                            // is saved as 1.
                            Mission_Hoverbike_Use_Crashing = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Mission_Hoverbike_Use_Crashing >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Level 28 slot 0 is the only slot given this one-run type, with a target of 30.
                case TypeAchivement.Onerun_Mission_Dodge:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 28 slot 0: the counter becomes 30 and key "280"
                            // is saved as 1.
                            Onerun_Mission_Dodge = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_Dodge >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
                // Level 29 slot 0 is the only slot given this one-run type, with a target of 4.
                case TypeAchivement.Onerun_Mission_Hoverbike_Use_withoutcrashing:
                    if (achivment[i].Task_Done == 0)
                    {
                        if (achivment[i].isskip == true)
                        {
                            // Skip trace at level 29 slot 0: the counter becomes 4 and key "290"
                            // is saved as 1.
                            Onerun_Mission_Hoverbike_Use_withoutcrashing = achivment[i].Target;
                            achivment[i].Task_Done = 1;
                            string key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
                            PlayerPrefs.SetInt(key, achivment[i].Task_Done);
                            achivment[i].isskip = false;
                        }
                        if (Onerun_Mission_Hoverbike_Use_withoutcrashing >= achivment[i].Target)
                        {
                            AchivementPromptTrue(i, GUIManager.Current_TaskLevel);
                            TaskDone(GUIManager.Current_TaskLevel, i);
                            achivment[i].Done_Image.SetActive(true);
                            achivment[i].SkipBtn.SetActive(false);
                            TaskCounter = TaskCounter + 1;
                        }
                        else if (PlayerPrefs.GetInt(GUIManager.Current_TaskLevel.ToString() + "" + i.ToString()) == 1)
                        {
                            achivment[i].SkipBtn.SetActive(false);
                            achivment[i].Done_Image.SetActive(true);
                        }
                        else
                        {
                            achivment[i].SkipBtn.SetActive(true);
                            achivment[i].Done_Image.SetActive(false);
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Shows the floating "task complete" popup for a slot of a level. It only appears mid-run
    /// while the player is alive and the play button state is set.
    /// </summary>
    void AchivementPromptTrue(int slot, int level)
    {
        // When the panel sits at the local origin, no popup is spawned.
        if (this.transform.localPosition == new Vector3(0, 0, 0))
        {
            return;
        }
        // Update runs only after Start, so guimanager is set whenever this is reached from Update.
        // If TaskCounter is 0, as CheckAchivement_Complete leaves it when no key of the level
        // reads 1, no popup is made.
        if (GameAttribute.gameAttribute.isPlaying && GameAttribute.gameAttribute.life > 0 && TaskCounter > 0 && guimanager.isplaybtn)
        {
            // Call Achivement Completed UI
            Vector3 promptPosition = new Vector3(0, 300, 0);
            // Instantiate treats (0, 300, 0) as a world position. The local position is fixed
            // after parenting.
            GameObject prompt = (GameObject)Instantiate(AchivementCompeletePrompt, promptPosition, Quaternion.identity);
            // SetParent with one argument keeps the world position, which is why localPosition is
            // assigned again two lines below.
            prompt.transform.SetParent(guimanager.Convas.transform);
            // Plays the default clip of the clone's Animation component. Position and scale are
            // set after this, within the same frame.
            prompt.animation.Play();
            prompt.transform.localPosition = promptPosition;
            // Scale is forced to 1 because parenting under the canvas can change the instantiated
            // scale.
            prompt.transform.localScale = new Vector3(1, 1, 1);
            // Passes the slot index and the level to the clone's AchivementDone component; nothing
            // is read back.
            prompt.GetComponent<AchivementDone>().AchivementText1(slot, level);
        }
    }

    //***********Reset achivement prgress***********
    public void Achivement_Reset()
    {
        // Called between runs. Every one-run counter goes back to zero, so Onerun_ tasks must be
        // met within a single run.
        Onerun_Mission_Coin = 0;
        // This block zeroes twelve one-run counters. The thirteenth, the score-without-coins run
        // value, is handled below so that its value is kept. A one-run field left out of this list
        // would carry its count into the next run.
        Onerun_Mission_Score = 0;
        Onerun_Mission_Flytime = 0;
        Onerun_Mission_Jump = 0;
        Onerun_Mission_BumpedTrain = 0;
        Onerun_Mission_Roll = 0;
        Onerun_Mission_Magnet = 0;
        Onerun_Mission_Sprint = 0;
        Onerun_Mission_Jetpack = 0;
        Onerun_Mission_Jump_Trains = 0;
        Onerun_Mission_Dodge = 0;
        Onerun_Mission_Hoverbike_Use_withoutcrashing = 0;
        // The run value is added into the lifetime total before it is zeroed. Swapping these two
        // lines would lose the run's progress. Example: total 3000 and run 500 give a new total of
        // 3500 and a run value of 0.
        Mission_Score_Without_Coins = Mission_Score_Without_Coins + Onerun_Mission_Score_Without_Coins;
        Onerun_Mission_Score_Without_Coins = 0;
        // Saves only lifetime counters. The Onerun_ fields are not in SaveData.
        SaveData();
    }
    /// <summary>
    /// Writes each lifetime counter through GameData. The fields here must stay in step with
    /// LoadData, or a counter will reset on the next load.
    /// </summary>
    public void SaveData()
    {
        // Covers all 23 lifetime counters, the same set that LoadData restores, and writes no
        // Onerun_ field.
        GameData.SaveMissionCoin(MissionCoin);
        GameData.SaveMissionScore(MissionScore);
        GameData.SaveMissionPowerups(MissionPowerups);
        GameData.SaveMissionJump(MissionJump);
        GameData.SaveMissionSprint(MissionSprint);
        GameData.SaveMission_Hoverbike_use(Mission_Hoverbike_use);
        GameData.SaveMission_Roll(Mission_Roll);
        GameData.SaveMission_FlyTime(Mission_FlyTime);
        GameData.SaveMission_Spend_Coins(Mission_Spend_Coins);
        GameData.SaveMission_Dodge_Barrier(Mission_Dodge_Barrier);
        GameData.SaveMission_HoverBike_Purchase(Mission_HoverBike_Purchase);
        GameData.SaveMission_Magnet(Mission_Magnet);
        GameData.SaveMission_Beat_HighScore(Mission_Beat_HighScore);
        GameData.SaveMission_JetPack(Mission_JetPack);

        GameData.SaveMission_Hoverbike_Use_withoutcrashing(Mission_Hoverbike_Use_withoutcrashing);
        GameData.SaveMission_Coin_with_Magnet(Mission_Coin_with_Magnet);
        GameData.SaveMission_Jump_Train(Mission_Jump_Train);
        GameData.SaveMission_Coin_without_Magnet(Mission_Coin_without_Magnet);
        GameData.SaveMission_Roll_Middle_lane(Mission_Roll_Middle_lane);
        GameData.SaveMission_Bump_Boxes(Mission_Bump_Boxes);
        GameData.SaveMission_Heart(Mission_Heart);
        // Achivement_Reset calls this after adding the run value, so the stored total includes the
        // finished run.
        GameData.SaveMission_Score_Without_Coins(Mission_Score_Without_Coins);
        GameData.SaveMission_Hoverbike_Use_Crashing(Mission_Hoverbike_Use_Crashing);
    }

    /// <summary>
    /// Restores the lifetime counters saved by SaveData. Onerun_ fields keep their in-memory
    /// values.
    /// </summary>
    public void LoadData()
    {
        // Each field is overwritten with the stored value, so any change to a lifetime counter
        // made since the last SaveData is replaced.
        MissionCoin = GameData.LoadMissionCoin();
        MissionScore = GameData.LoadMissionScore();
        MissionPowerups = GameData.LoadMissionPowerups();
        MissionJump = GameData.LoadMissionJump();
        MissionSprint = GameData.LoadMissionSprint();
        Mission_Hoverbike_use = GameData.LoadMission_Hoverbike_use();
        Mission_Roll = GameData.LoadMission_Roll();
        Mission_FlyTime = GameData.LoadMission_FlyTime();
        Mission_Spend_Coins = GameData.LoadMission_Spend_Coins();
        Mission_Dodge_Barrier = GameData.LoadMission_Dodge_Barrier();
        Mission_HoverBike_Purchase = GameData.LoadMission_HoverBike_Purchase();
        Mission_Magnet = GameData.LoadMission_Magnet();
        Mission_Beat_HighScore = GameData.LoadMission_Beat_HighScore();
        Mission_JetPack = GameData.LoadMission_JetPack();

        Mission_Hoverbike_Use_withoutcrashing = GameData.LoadMission_Hoverbike_Use_withoutcrashing();
        Mission_Coin_with_Magnet = GameData.LoadMission_Coin_with_Magnet();
        Mission_Jump_Train = GameData.LoadMission_Jump_Train();
        Mission_Coin_without_Magnet = GameData.LoadMission_Coin_without_Magnet();
        Mission_Roll_Middle_lane = GameData.LoadMission_Roll_Middle_lane();
        Mission_Bump_Boxes = GameData.LoadMission_Bump_Boxes();
        Mission_Heart = GameData.LoadMission_Heart();
        // Only the lifetime part is loaded. The run value stays as it is, so a LoadData during a
        // run keeps that run's share of the sum.
        Mission_Score_Without_Coins = GameData.LoadMission_Score_Without_Coins();
        Mission_Hoverbike_Use_Crashing = GameData.LoadMission_Hoverbike_Use_Crashing();
    }

    /// <summary>
    /// Delegates to GUIManager.AchivementDestroy. The three skip methods call it on their
    /// not-enough-coins path, which needs Start to have set guimanager.
    /// </summary>
    void Back_Btn()
    {
        guimanager.AchivementDestroy();
    }

    // Achivement Skip By Coins

    public void Misson_1_Skip_Btn()
    {
        // Ignores the press while a coin update is still in progress, so one balance cannot be
        // charged twice.
        if (Coin_Key_Details.instance.iscoinupdate)
        {
            return;
        }
        // With too few coins, the panel closes and the coin purchase prompt opens. Its source is
        // tagged "Achivements".
        if (TotalCoin >= achivment[0].SkipAmount)
        {
            // Example at level 1, where the price is 400: TotalCoin 1000 drops to 600, a second
            // skip leaves 200, and a third press fails the >= check and opens the purchase prompt.
            // A balance of exactly 400 is enough and leaves 0.
            TotalCoin = TotalCoin - achivment[0].SkipAmount;
            // Passes the new balance, not the amount spent, to the Coin_Key_Details on this same
            // object, while the busy check above reads the static Coin_Key_Details.instance.
            base.gameObject.GetComponent<Coin_Key_Details>().CoinUpdate(TotalCoin);
            achivment[0].SkipBtn.SetActive(false);
            achivment[0].Done_Image.SetActive(true);
            // Only marks the slot. Update does the saving, the counter raise and the completion on
            // its next frame.
            achivment[0].isskip = true;
            // Tells CheckAchivement_Complete that a skip finished the set, so the completion call
            // is routed through the delayed coroutine.
            is_achiv_complete_by_skipbtn = true;
        }
        else
        {
            GUIManager.Coin_Purchase_Prompt = "Achivements";
            Back_Btn();
            // Runs after Back_Btn, through the same guimanager reference.
            guimanager.Coin_Purchase_Prompt1.SetActive(true);
        }
        // Plays for both the paid and the not-enough-coins paths.
        SoundManager.instance.PlayingSound("Mission_Skip");
    }

    /// <summary>
    /// Same as the slot 0 skip, for slot 1.
    /// </summary>
    public void Misson_2_Skip_Btn()
    {
        if (Coin_Key_Details.instance.iscoinupdate)
        {
            return;
        }
        // Compares against the same TotalCoin copy as the other two skips, so skips made while the
        // panel stays open add up against one balance. Example at level 5: the price is 1200, so
        // two skips from 3000 leave 600.
        if (TotalCoin >= achivment[1].SkipAmount)
        {
            TotalCoin = TotalCoin - achivment[1].SkipAmount;
            base.gameObject.GetComponent<Coin_Key_Details>().CoinUpdate(TotalCoin);
            achivment[1].SkipBtn.SetActive(false);
            achivment[1].Done_Image.SetActive(true);
            achivment[1].isskip = true;
            is_achiv_complete_by_skipbtn = true;
        }
        else
        {
            GUIManager.Coin_Purchase_Prompt = "Achivements";
            Back_Btn();
            guimanager.Coin_Purchase_Prompt1.SetActive(true);
        }
        // Plays whether or not the slot was paid for, but not when the busy check returned early.
        SoundManager.instance.PlayingSound("Mission_Skip");
    }

    /// <summary>
    /// Same as the slot 0 skip, for slot 2.
    /// </summary>
    public void Misson_3_Skip_Btn()
    {
        if (Coin_Key_Details.instance.iscoinupdate)
        {
            return;
        }
        // A balance of 6199 at level 30 fails this check and takes the purchase path.
        if (TotalCoin >= achivment[2].SkipAmount)
        {
            TotalCoin = TotalCoin - achivment[2].SkipAmount;
            base.gameObject.GetComponent<Coin_Key_Details>().CoinUpdate(TotalCoin);
            achivment[2].SkipBtn.SetActive(false);
            achivment[2].Done_Image.SetActive(true);
            achivment[2].isskip = true;
            is_achiv_complete_by_skipbtn = true;
        }

        else
        {
            GUIManager.Coin_Purchase_Prompt = "Achivements";
            Back_Btn();
            guimanager.Coin_Purchase_Prompt1.SetActive(true);
        }
        SoundManager.instance.PlayingSound("Mission_Skip");
    }

    /// <summary>
    /// Fills the three slots with text, Target and type for the task level, and their saved done
    /// flags. Levels outside 1 to 30 leave the slots' tasks unchanged.
    /// </summary>
    void AchivementAssign(int level)
    {
        // Every level reloads which of its tasks are saved as done, so a done task is not
        // evaluated again.
        for (int j = 0; j < achivment.Length; j++)
        {
            // GetInt reads a missing key as 0, so a level seen for the first time shows every slot
            // open. Keys stay distinct because the slot adds exactly one digit: level 1 slot 1 is
            // "11", while level 11 slot 0 is "110".
            achivment[j].Task_Done = PlayerPrefs.GetInt(level.ToString() + "" + j.ToString());
            achivment[j].Done_Image.SetActive(achivment[j].Task_Done == 1);
            achivment[j].SkipBtn.SetActive(achivment[j].Task_Done == 0);
        }
        // Level 1 adds a HasKey block and a view update to each case. The values it ends with
        // match those that the loop above set.
        if (level == 1)
        {
            // Level 1 uses the lifetime coin count, a one-run score and the lifetime powerup
            // count.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Collect 500 Coins";
                        achivment[j].Target = 500;
                        achivment[j].typeachivement = TypeAchivement.MissionCoin;
                        // Only the level 1 branch creates the save keys. Other levels read a
                        // missing key as 0.
                        String key = level.ToString() + "" + j.ToString();
                        // The first visit stores 0, so later GetInt reads find an explicit "not
                        // done".
                        if (!PlayerPrefs.HasKey(key))
                        {
                            PlayerPrefs.SetInt(key, 0);
                            achivment[j].Task_Done = 0;
                        }
                        else
                        {
                            achivment[j].Task_Done = PlayerPrefs.GetInt(key);
                        }
                        // Repeats the view that the top loop already set, since that loop read the
                        // same key value.
                        if (achivment[j].Task_Done == 0)
                        {
                            achivment[j].Done_Image.SetActive(false);
                            achivment[j].SkipBtn.SetActive(true);
                        }
                        else
                        {
                            achivment[j].Done_Image.SetActive(true);
                            achivment[j].SkipBtn.SetActive(false);
                        }
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Score 1000 points in one run";
                        achivment[j].Target = 1000;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Score;
                        String key1 = level.ToString() + "" + j.ToString();
                        if (!PlayerPrefs.HasKey(key1))
                        {
                            PlayerPrefs.SetInt(key1, 0);
                            achivment[j].Task_Done = 0;
                        }
                        else
                        {
                            achivment[j].Task_Done = PlayerPrefs.GetInt(key1);
                        }
                        if (achivment[j].Task_Done == 0)
                        {
                            achivment[j].Done_Image.SetActive(false);
                            achivment[j].SkipBtn.SetActive(true);
                        }
                        else
                        {
                            achivment[j].Done_Image.SetActive(true);
                            achivment[j].SkipBtn.SetActive(false);
                        }
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Pick up 2 powerups";
                        achivment[j].Target = 2;
                        achivment[j].typeachivement = TypeAchivement.MissionPowerups;
                        String key2 = level.ToString() + "" + j.ToString();
                        if (!PlayerPrefs.HasKey(key2))
                        {
                            PlayerPrefs.SetInt(key2, 0);
                            achivment[j].Task_Done = 0;
                        }
                        else
                        {
                            achivment[j].Task_Done = PlayerPrefs.GetInt(key2);
                        }
                        if (achivment[j].Task_Done == 0)
                        {
                            achivment[j].Done_Image.SetActive(false);
                            achivment[j].SkipBtn.SetActive(true);
                        }
                        else
                        {
                            achivment[j].Done_Image.SetActive(true);
                            achivment[j].SkipBtn.SetActive(false);
                        }
                        break;
                }
                // The skip cost grows with the level. Level 1 costs 400 and level 30 costs 6200.
                // One shared text shows the cost, which is the same for all three slots.
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                // The level label shows level + 1 followed by "X", for example "2X" at level 1.
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 2)
        {
            // Level 2: each skip costs 3 * 200 = 600 coins and the label reads "3X". From here on,
            // the branches set only text, Target and type, while Task_Done and the view come from
            // the loop at the top.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Collect 200 coins in one run";
                        achivment[j].Target = 200;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Coin;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Air times 10 sec";
                        achivment[j].Target = 10;
                        achivment[j].typeachivement = TypeAchivement.Mission_FlyTime;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Jump 20 times";
                        achivment[j].Target = 20;
                        achivment[j].typeachivement = TypeAchivement.MissionJump;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 3)
        {
            // Level 3: 800 coins per skip and label "4X". All three slots read lifetime counters.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Pick up 2 sprint powerups";
                        achivment[j].Target = 2;
                        achivment[j].typeachivement = TypeAchivement.MissionSprint;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Use 2 hoverbike";
                        achivment[j].Target = 2;
                        achivment[j].typeachivement = TypeAchivement.Mission_Hoverbike_use;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Slide 30 times in total";
                        achivment[j].Target = 30;
                        achivment[j].typeachivement = TypeAchivement.Mission_Roll;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 4)
        {
            // Level 4: 1000 coins per skip and label "5X". Slot 2's title contains "\n", which
            // breaks the line in the UI Text.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Spend 2000 coins";
                        achivment[j].Target = 2000;
                        achivment[j].typeachivement = TypeAchivement.Mission_Spend_Coins;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Dodge 20 barriers";
                        achivment[j].Target = 20;
                        achivment[j].typeachivement = TypeAchivement.Mission_Dodge_Barrier;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Score 6000 points in \n one run";
                        achivment[j].Target = 6000;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Score;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 5)
        {
            // Level 5: 1200 coins per skip and label "6X". Only slot 1 uses a one-run counter.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Collect 2500 Coins";
                        achivment[j].Target = 2500;
                        achivment[j].typeachivement = TypeAchivement.MissionCoin;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Jump 30 times in one run";
                        achivment[j].Target = 30;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Jump;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Buy 1 HoverBike";
                        achivment[j].Target = 1;
                        achivment[j].typeachivement = TypeAchivement.Mission_HoverBike_Purchase;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 6)
        {
            // Level 6: 1400 coins per skip and label "7X". Slot 1's flight time is one-run, and
            // the other two slots are lifetime.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "use 1 HoverBike";
                        achivment[j].Target = 1;
                        achivment[j].typeachivement = TypeAchivement.Mission_Hoverbike_use;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Air times 10 sec in one run";
                        achivment[j].Target = 10;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Flytime;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Pick up 2 Magnets";
                        achivment[j].Target = 2;
                        achivment[j].typeachivement = TypeAchivement.Mission_Magnet;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 7)
        {
            // Level 7: 1600 coins per skip and label "8X". Slot 0's target of 500 is compared with
            // Mission_Beat_HighScore like any other number.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Beat high score";
                        achivment[j].Target = 500;
                        achivment[j].typeachivement = TypeAchivement.Mission_Beat_HighScore;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Pick up 2 flyboard";
                        achivment[j].Target = 2;
                        achivment[j].typeachivement = TypeAchivement.Mission_JetPack;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Bump into 3 trains in one run";
                        achivment[j].Target = 3;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_BumpedTrain;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 8)
        {
            // Level 8: 1800 coins per skip and label "9X". Slots 0 and 1 are lifetime, and slot 2
            // is one-run.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Pick up 40 coins with a magnet";
                        achivment[j].Target = 40;
                        achivment[j].typeachivement = TypeAchivement.Mission_Coin_with_Magnet;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "use 1 HoverBike without \ncrashing";
                        achivment[j].Target = 1;
                        achivment[j].typeachivement = TypeAchivement.Mission_Hoverbike_Use_withoutcrashing;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Slide 30 times in one run";
                        achivment[j].Target = 30;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Roll;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 9)
        {
            // Level 9: 2000 coins per skip and label "10X". Slot 0 is one-run, and slots 1 and 2
            // are lifetime.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Score 20000 points in one run";
                        achivment[j].Target = 20000;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Score;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Pick up 12 Powerups";
                        achivment[j].Target = 12;
                        achivment[j].typeachivement = TypeAchivement.MissionPowerups;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Jump over 2 trains";
                        achivment[j].Target = 2;
                        achivment[j].typeachivement = TypeAchivement.Mission_Jump_Train;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 10)
        {
            // Level 10: 2200 coins per skip and label "11X". Slot 0 uses the case whose check adds
            // the lifetime total and the run value.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Score 4000 points without \ncollecting coins.";
                        achivment[j].Target = 4000;
                        achivment[j].typeachivement = TypeAchivement.Mission_Score_Without_Coins;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Slide 50 times in center lane";
                        achivment[j].Target = 50;
                        achivment[j].typeachivement = TypeAchivement.Mission_Roll_Middle_lane;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Collect 5000 coins";
                        achivment[j].Target = 5000;
                        achivment[j].typeachivement = TypeAchivement.MissionCoin;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 11)
        {
            // Level 11: 2400 coins per skip and label "12X". All three slots use lifetime
            // counters.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Dodge 40 barriers";
                        achivment[j].Target = 40;
                        achivment[j].typeachivement = TypeAchivement.Mission_Dodge_Barrier;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 5 Sprint Powerup";
                        achivment[j].Target = 5;
                        achivment[j].typeachivement = TypeAchivement.MissionSprint;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Bump 2 Boxes";
                        achivment[j].Target = 2;
                        achivment[j].typeachivement = TypeAchivement.Mission_Bump_Boxes;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 12)
        {
            // Level 12: 2600 coins per skip and label "13X". Slot 0 is lifetime, and slots 1 and 2
            // are one-run.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Pick up 160 coins with Magnet";
                        achivment[j].Target = 160;
                        achivment[j].typeachivement = TypeAchivement.Mission_Coin_with_Magnet;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 2 Magnets in one run";
                        achivment[j].Target = 2;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Magnet;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Fly 15 sec in one run";
                        achivment[j].Target = 15;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Flytime;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 13)
        {
            // Level 13: 2800 coins per skip and label "14X". Slot 0 is lifetime, and slots 1 and 2
            // are one-run.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Pick up 4 hearts";
                        achivment[j].Target = 4;
                        achivment[j].typeachivement = TypeAchivement.Mission_Heart;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Slide 40 times in one run";
                        achivment[j].Target = 40;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Roll;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Collect 400 Coins in one run";
                        achivment[j].Target = 400;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Coin;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 14)
        {
            // Level 14: 3000 coins per skip and label "15X". Slots 0 and 1 are lifetime, and slot
            // 2, whose title has a "\n" break, is one-run.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Collect 100000 Points";
                        achivment[j].Target = 100000;
                        achivment[j].typeachivement = TypeAchivement.MissionScore;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 8 Flyboards";
                        achivment[j].Target = 8;
                        achivment[j].typeachivement = TypeAchivement.Mission_JetPack;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 3 sprint power in one\nrun";
                        achivment[j].Target = 3;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Sprint;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 15)
        {
            // Level 15: 3200 coins per skip and label "16X". Slot 2's 40000 is the largest
            // coin-spending target of any level.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Jump over 4 trains";
                        achivment[j].Target = 4;
                        achivment[j].typeachivement = TypeAchivement.Mission_Jump_Train;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Score 50000 points in one run";
                        achivment[j].Target = 50000;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Score;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "spend 40000 Coins";
                        achivment[j].Target = 40000;
                        achivment[j].typeachivement = TypeAchivement.Mission_Spend_Coins;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 16)
        {
            // Level 16: 3400 coins per skip and label "17X". Slot 0's target of 15 is lower than
            // the same counter's 160 at level 12.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 15 coins with magnet";
                        achivment[j].Target = 15;
                        achivment[j].typeachivement = TypeAchivement.Mission_Coin_with_Magnet;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 2 flyboard in one run";
                        achivment[j].Target = 2;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Jetpack;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Bump into 8 trains in one run";
                        achivment[j].Target = 8;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_BumpedTrain;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 17)
        {
            // Level 17: 3600 coins per skip and label "18X". Slots 0 and 1 are lifetime, and slot
            // 2 is one-run.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "use 3 hoverbike without crashing";
                        achivment[j].Target = 3;
                        achivment[j].typeachivement = TypeAchivement.Mission_Hoverbike_Use_withoutcrashing;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "use 5 hoverbike";
                        achivment[j].Target = 5;
                        achivment[j].typeachivement = TypeAchivement.Mission_Hoverbike_use;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 3 magnet in one run";
                        achivment[j].Target = 3;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Magnet;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 18)
        {
            // Level 18: 3800 coins per skip and label "19X". Slots 0 and 2 are lifetime, and slot
            // 1 is one-run.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Colect 250000 points";
                        achivment[j].Target = 250000;
                        achivment[j].typeachivement = TypeAchivement.MissionScore;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Jump 40 time in one run";
                        achivment[j].Target = 40;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Jump;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 25 powers";
                        achivment[j].Target = 25;
                        achivment[j].typeachivement = TypeAchivement.MissionPowerups;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 19)
        {
            // Level 19: 4000 coins per skip and label "20X". All three slots use lifetime
            // counters.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Jump over 4 Trains";
                        achivment[j].Target = 4;
                        achivment[j].typeachivement = TypeAchivement.Mission_Jump_Train;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Buy 3 hoverbike";
                        achivment[j].Target = 3;
                        achivment[j].typeachivement = TypeAchivement.Mission_HoverBike_Purchase;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "pickup 240 coins with a magnet";
                        achivment[j].Target = 240;
                        achivment[j].typeachivement = TypeAchivement.Mission_Coin_with_Magnet;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 20)
        {
            // Level 20: 4200 coins per skip and label "21X". Slots 0 and 1 are lifetime, and slot
            // 2 is one-run.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Dodge 80 barriers";
                        achivment[j].Target = 80;
                        achivment[j].typeachivement = TypeAchivement.Mission_Dodge_Barrier;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Spend 8000 Coins";
                        achivment[j].Target = 8000;
                        achivment[j].typeachivement = TypeAchivement.Mission_Spend_Coins;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 4 sprint in one run";
                        achivment[j].Target = 4;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Sprint;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 21)
        {
            // Level 21: 4400 coins per skip and label "22X". All three slots use lifetime
            // counters.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "use 8 hoverbike";
                        achivment[j].Target = 8;
                        achivment[j].typeachivement = TypeAchivement.Mission_Hoverbike_use;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Jump over 10 trains";
                        achivment[j].Target = 10;
                        achivment[j].typeachivement = TypeAchivement.Mission_Jump_Train;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "pickup 8 Hearts";
                        achivment[j].Target = 8;
                        achivment[j].typeachivement = TypeAchivement.Mission_Heart;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 22)
        {
            // Level 22: 4600 coins per skip and label "23X". All three slots use lifetime
            // counters.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "pick up 15 flyboard";
                        achivment[j].Target = 15;
                        achivment[j].typeachivement = TypeAchivement.Mission_JetPack;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Slide 200 time in the center lane";
                        achivment[j].Target = 200;
                        achivment[j].typeachivement = TypeAchivement.Mission_Roll_Middle_lane;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Collect 15000 Coins";
                        achivment[j].Target = 15000;
                        achivment[j].typeachivement = TypeAchivement.MissionCoin;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 23)
        {
            // Level 23: 4800 coins per skip and label "24X". All three slots are one-run, so each
            // target must be met within a single run.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Score 120000 Points in one run";
                        achivment[j].Target = 120000;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Score;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Jump over 3 trains in one run";
                        achivment[j].Target = 3;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Jump_Trains;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Slide 50 times in one run";
                        achivment[j].Target = 50;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Roll;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 24)
        {
            // Level 24: 5000 coins per skip and label "25X". Slot 1 is the second use of the
            // score-without-coins sum.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Collect 500000 points";
                        achivment[j].Target = 500000;
                        achivment[j].typeachivement = TypeAchivement.MissionScore;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Score 120000 points without\ncollecting coins";
                        achivment[j].Target = 120000;
                        achivment[j].typeachivement = TypeAchivement.Mission_Score_Without_Coins;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Buy 6 HoverBike";
                        achivment[j].Target = 6;
                        achivment[j].typeachivement = TypeAchivement.Mission_HoverBike_Purchase;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 25)
        {
            // Level 25: 5200 coins per skip and label "26X". Slot 0 is one-run, and slots 1 and 2
            // are lifetime.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Jump 50 times in one run";
                        achivment[j].Target = 50;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Jump;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Use 12 HoverBikes";
                        achivment[j].Target = 12;
                        achivment[j].typeachivement = TypeAchivement.Mission_Hoverbike_use;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Use 4 Hoverbike Crashing";
                        achivment[j].Target = 4;
                        achivment[j].typeachivement = TypeAchivement.Mission_Hoverbike_Use_Crashing;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 26)
        {
            // Level 26: 5400 coins per skip and label "27X". Slots 0 and 2 are one-run, and slot 1
            // is lifetime.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Collect 750 Coins one run";
                        achivment[j].Target = 750;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Coin;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Jump over 8 Trains";
                        achivment[j].Target = 8;
                        achivment[j].typeachivement = TypeAchivement.Mission_Jump_Train;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Score 250000 points in one\nrun";
                        achivment[j].Target = 250000;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Score;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 27)
        {
            // Level 27: 5600 coins per skip and label "28X". Slots 0 and 1 are one-run, and slot 2
            // is lifetime.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Jump over 4 Trains in one run";
                        achivment[j].Target = 4;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Jump_Trains;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 3 flyboards in one run";
                        achivment[j].Target = 3;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Jetpack;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Pick up 1200 coins with\na magnet";
                        achivment[j].Target = 1200;
                        achivment[j].typeachivement = TypeAchivement.Mission_Coin_with_Magnet;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 28)
        {
            // Level 28: 5800 coins per skip and label "29X". Slots 0 and 1 are one-run, and slot 2
            // is lifetime.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "Dodge 30 barriers in one run";
                        achivment[j].Target = 30;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Dodge;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "pickup 5 Magnets in one run";
                        achivment[j].Target = 5;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Magnet;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "use 10 HoverBikes";
                        achivment[j].Target = 10;
                        achivment[j].typeachivement = TypeAchivement.Mission_Hoverbike_use;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 29)
        {
            // Level 29: 6000 coins per skip and label "30X". Slot 0 is one-run, and slots 1 and 2
            // are lifetime.
            for (int j = 0; j < achivment.Length; j++)
            {
                switch (j)
                {
                    case 0:
                        achivment[j].Text.GetComponent<Text>().text = "use 4 hoverbike in one run\nwithout crashing";
                        achivment[j].Target = 4;
                        achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Hoverbike_Use_withoutcrashing;
                        break;

                    case 1:
                        achivment[j].Text.GetComponent<Text>().text = "Bump 5 Boxes";
                        achivment[j].Target = 5;
                        achivment[j].typeachivement = TypeAchivement.Mission_Bump_Boxes;
                        break;

                    case 2:
                        achivment[j].Text.GetComponent<Text>().text = "Pickup 10 Hearts";
                        achivment[j].Target = 10;
                        achivment[j].typeachivement = TypeAchivement.Mission_Heart;
                        break;
                }
                achivment[j].SkipAmount = (level + 1) * 200;
                SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
            }
        }

        else if (level == 30)
        {
            // At level 30, a completed set shows the finished view instead of tasks. On the first
            // enable guimanager is still null, so the pending branch runs.
            if (guimanager != null && guimanager.isachivement_Complete)
            {
                AchivementsPending.SetActive(false);
                AchivementsFinish.SetActive(true);
            }

            else if (guimanager == null || !guimanager.isachivement_Complete)
            {
                AchivementsPending.SetActive(true);
                AchivementsFinish.SetActive(false);
                // Level 30 uses Mission_Roll with the same target as level 3, plus two one-run
                // counters. When the finished view is shown instead, this loop does not run, so
                // the slots keep the tasks they held and Update goes on checking them.
                for (int j = 0; j < achivment.Length; j++)
                {
                    switch (j)
                    {
                        case 0:
                            achivment[j].Text.GetComponent<Text>().text = "Slide 30 times in total";
                            achivment[j].Target = 30;
                            achivment[j].typeachivement = TypeAchivement.Mission_Roll;
                            break;

                        case 1:
                            achivment[j].Text.GetComponent<Text>().text = "Jump 30 times in one run";
                            achivment[j].Target = 30;
                            achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Jump;
                            break;

                        case 2:
                            achivment[j].Text.GetComponent<Text>().text = "Fly 50 Sec in one run";
                            achivment[j].Target = 50;
                            achivment[j].typeachivement = TypeAchivement.Onerun_Mission_Flytime;
                            break;
                    }
                    achivment[j].SkipAmount = (level + 1) * 200;
                    SkipAmount_Text.GetComponent<Text>().text = (achivment[j].SkipAmount).ToString() + " coins";
                    Achivement_Level_Text.GetComponent<Text>().text = "" + (level + 1) + "X";
                }
            }
        }
    }

    /// <summary>
    /// Marks a slot of a level as done in memory and in PlayerPrefs, then refreshes the progress
    /// display.
    /// </summary>
    void TaskDone(int level, int slot)
    {
        // Update's skip path has already set this; here it also covers a counter that reached
        // Target in play.
        achivment[slot].Task_Done = 1;
        // Same key scheme as Update and AchivementAssign, built here from the level argument.
        String key = level.ToString() + "" + slot.ToString();
        PlayerPrefs.SetInt(key, 1);
        istaskdone = true;
        // Runs after the key is written, so the recount includes this slot.
        CheckAchivement_Complete();
    }

    /// <summary>
    /// Rebuilds TaskCounter from the saved keys for slots 0 to 2 of the current level. It updates
    /// the bar and reports to GUIManager when all three are done.
    /// </summary>
    void CheckAchivement_Complete()
    {
        // Each flag is 0 or 1, so the sum is at most 3 even if the array is longer.
        int slot0Done = 0, slot1Done = 0, slot2Done = 0;

        // Keys use GUIManager.Current_TaskLevel, not TaskDone's level argument. Update passes that
        // same level, so the new key is counted.
        for (int i = 0; i < achivment.Length; i++)
        {
            String key = GUIManager.Current_TaskLevel.ToString() + "" + i.ToString();
            // Only one of the three tests can pass for a given i, and indices above 2 match none
            // of them.
            if (PlayerPrefs.GetInt(key) == 1 && i == 0)
            {
                slot0Done = 1;
            }
            if (PlayerPrefs.GetInt(key) == 1 && i == 1)
            {
                slot1Done = 1;
            }
            if (PlayerPrefs.GetInt(key) == 1 && i == 2)
            {
                slot2Done = 1;
            }
        }
        // Example at level 5: keys "50" and "52" read 1 and "51" reads 0, which gives 1 + 0 + 1 =
        // 2, so the bar shows 0.66.
        TaskCounter = slot0Done + slot1Done + slot2Done;
        // With zero tasks done, none of these branches runs, and the bar and text keep their
        // previous values.
        if (TaskCounter == 1)
        {
            // The bar fill is 0.3, while the text reads 33 %.
            Progress_Bar.GetComponent<Image>().fillAmount = 0.3f;
            Percent_Text.GetComponent<Text>().text = "33 %";
            // A skip that does not finish the set clears the flag, so only a skip that completes
            // the third task takes the delayed path.
            is_achiv_complete_by_skipbtn = false;
        }
        else if (TaskCounter == 2)
        {
            Progress_Bar.GetComponent<Image>().fillAmount = 0.66f;
            Percent_Text.GetComponent<Text>().text = "66 %";
            is_achiv_complete_by_skipbtn = false;
        }
        else if (TaskCounter == 3)
        {
            // Runs on any call that finds all three keys set, such as one from Start or wait, not
            // only on the call that saved the third key.
            Progress_Bar.GetComponent<Image>().fillAmount = 1f;
            Percent_Text.GetComponent<Text>().text = "100 %";

            if (is_achiv_complete_by_skipbtn)
            {
                // Starts the coroutine by name, so the string must match the method Wait,
                // including its upper-case first letter. The lower-case wait() is a different
                // method.
                StartCoroutine("Wait");
                // Cleared right after the coroutine starts, so a later check with three keys set
                // takes the direct call.
                is_achiv_complete_by_skipbtn = false;
            }

            else
            {
                // Called directly when the last task was earned in play rather than skipped.
                guimanager.AchivementCompleted();
            }
        }
        // Cleared on every check, including when nothing changed.
        istaskdone = false;
    }

    /// <summary>
    /// Not saved, so it lives only as long as this component. The skip methods set it and
    /// CheckAchivement_Complete reads it.
    /// </summary>
    bool is_achiv_complete_by_skipbtn = false;

    /// <summary>
    /// Waits one second, then lets GUIManager run Achivement_Wait. This gives the skip's done image
    /// time to show before the completion flow.
    /// </summary>
    IEnumerator Wait()
    {
        // WaitForSeconds uses scaled time, so with Time.timeScale at 0 the wait does not end. If
        // this panel's object is deactivated during the wait, the coroutine stops and
        // Achivement_Wait is not started.
        yield return new WaitForSeconds(1);
        // Started on GUIManager, so Achivement_Wait runs as that component's coroutine rather than
        // this panel's.
        guimanager.StartCoroutine("Achivement_Wait");
    }
}
