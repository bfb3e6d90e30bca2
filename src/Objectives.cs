/*
 * Drives one entry of a tiered goal screen. On each frame it reads the live progress for its goal,
 * works out the current tier from how many of the goal's three saved slots are claimed, and shows
 * a progress bar, a claim button or a finished state. Entries share static state: fifteen per-goal
 * tier arrays, a finished-goal array, per-run counters, a claim-button count and baselines for
 * incremental reports. All of it is loaded or created from PlayerPrefs in OnEnable, which Unity
 * runs before Start and Update. A claim pays keys from Prize, then PrizeHandler saves the tier,
 * reports an unlock through the Android activity for the eleven goals not reported incrementally,
 * and reruns ObjectiveHandler so the next tier appears at once. The four counting goals instead
 * send new progress as steps from a coroutine that advances a saved baseline.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// One trophy-screen entry. It shows the current tier of one goal, pays keys on claim and reports
/// unlocks to the game service through the Android activity.
/// </summary>
public class Objectives : MonoBehaviour
{
    /// <summary>
    /// Selects which goal this entry tracks. Each value has its own case in ObjectiveHandler, in
    /// PrizeHandler and, for one-run goals, in Start.
    /// </summary>
    public enum TypeObjective
    {
        /// <summary>
        /// Null has no case in any switch here. An entry left at Null is never updated by
        /// ObjectiveHandler and keeps whatever texts the scene gives it. Unity stores the chosen
        /// member as its integer in the scene, so inserting or reordering members changes which
        /// goal existing entries track.
        /// </summary>
        Null,
        /// <summary>
        /// The goals read from lifetime totals in GameData are Unlock_Character, Complete_Mission,
        /// Collect_Face, Pickup_PowerUps, Unlock_Outfits, FB_Top_Runner_Beat and Use_Hover_Machine.
        /// Complete_Achivement counts other goals' gold claims, and the remaining seven read values
        /// that belong to a single run.
        /// </summary>
        Unlock_Character,
        Complete_Mission,
        Collect_Face,
        Complete_Achivement,
        Pickup_PowerUps,
        Unlock_Outfits,
        Score_without_Coins,
        /// <summary>
        /// Complete_Missions_OneRun, DoubleJump_MiddleLane, Run_Straight, Pickup_Heart,
        /// Collect_Coins and No_Gymnastic_skills read the static per-run counters of this class.
        /// Score_without_Coins reads a field on Achivements.instance. These seven are the goals
        /// that keep an is_ flag.
        /// </summary>
        Complete_Missions_OneRun,
        DoubleJump_MiddleLane,
        FB_Top_Runner_Beat,
        /// <summary>
        /// From here on the member's integer no longer matches its Achiv_ number. The switch cases
        /// tie Run_Straight to Achiv_12, Pickup_Heart to Achiv_13, Collect_Coins to Achiv_14,
        /// Use_Hover_Machine to Achiv_15 and No_Gymnastic_skills to Achiv_11, so a new goal must be
        /// wired by case, not by position.
        /// </summary>
        Run_Straight,
        Pickup_Heart,
        Collect_Coins,
        Use_Hover_Machine,
        No_Gymnastic_skills
    }
    /// <summary>
    /// Bronze, silver and gold cups, shown for tiers 0, 1 and 2.
    /// </summary>
    public Sprite Cup_Silver, Cup_Gold, Cup_Bronze;
    /// <summary>
    /// Each of these objects must carry a Text component, and Cup_Image an Image, because
    /// ObjectiveHandler fetches them with GetComponent on every frame. Prize_Text is emptied once
    /// all three tiers are claimed.
    /// </summary>
    public GameObject Desc_Text, Title_Text, Cup_Image, Prize_Text, Percentage_Text;
    /// <summary>
    /// Set on every frame by ObjectiveHandler from the current tier. When all three tiers are
    /// claimed they keep the last tier's values, so Claim_Btn pays the Prize of the tier being
    /// claimed.
    /// </summary>
    int Target, Prize;

    /// <summary>
    /// An entry is in one of three display states: ProgressBar shown, ClaimBtn shown, or
    /// Completed_Text shown. Bar must carry an Image whose fillAmount shows progress.
    /// ClaimBtn.activeSelf doubles as the marker that this entry's button has already been counted
    /// in No_of_Claims.
    /// </summary>
    public GameObject ProgressBar, ClaimBtn, Bar, Completed_Text;

    /// <summary>
    /// Set in the inspector. It picks the branch in Start, ObjectiveHandler and PrizeHandler, and
    /// it decides which baseline SendProgressWhenOnline advances after a report.
    /// </summary>
    public TypeObjective typeobjective;
    /// <summary>
    /// Per-run counters. They are static so the running game can raise them without a reference to
    /// the screen. Reset zeroes them, so the saved is_ flags below are what keep a reached one-run
    /// target claimable afterwards.
    /// </summary>
    public static int OneRun_MissionComplete = 0;
    /// <summary>
    /// No_of_Claims counts the claim buttons shown across all entries. It is raised once when a
    /// button appears, lowered by Claim_Btn, and zeroed in OnDisable.
    /// </summary>
    public static int OneRun_DoubleJump_MiddleLane = 0, OneRun_SingleLane_Distance = 0, No_Gymnastic_Score = 0, OneRun_HeartPower = 0, OneRun_Coin = 0, No_of_Claims = 0;
    /// <summary>
    /// Each flag is true from the moment a one-run target is reached until its tier is claimed.
    /// They are saved so the claim survives leaving the screen after the per-run counters are
    /// reset.
    /// </summary>
    bool is_OneRun_MissionComplete, is_OneRun_DoubleJump_MiddleLane, is_OneRun_SingleLane_Distance, is_OneRun_HeartPower, is_OneRun_Coin, is_Onerun_Mission_Score_Without_Coins, is_No_Gymnastic_Score;

    //Bools for Achivements
    public static int[] Achiv_1, Achiv_2, Achiv_3, Achiv_4, Achiv_5, Achiv_6, Achiv_7, Achiv_8, Achiv_9, Achiv_10, Achiv_11, Achiv_12, Achiv_13, Achiv_14, Achiv_15;
    /// <summary>
    /// One slot per goal, in Achiv_1..Achiv_15 order. A slot is 1 only when that goal's gold tier
    /// (the last element) is claimed.
    /// </summary>
    public static int[] Achievements_Array;
    /// <summary>
    /// Progress counts already sent to the game service as incremental achievements. Each frame's
    /// difference from the live count is what gets sent next.
    /// </summary>
    public static int int_Complete_Mission, int_Collect_Face, int_Pickup_PowerUps, int_Use_Hover_Machine;

    /// <summary>
    /// Every entry zeroes the shared counter when the screen closes. Start and ObjectiveHandler
    /// count the shown buttons again on the next open.
    /// </summary>
    void OnDisable()
    {
        No_of_Claims = 0;
    }
    /// <summary>
    /// Found in Start. PrizeHandler uses it after every claim. A claim needs a visible button,
    /// which only Start or a later Update can show, so Start has already run by then.
    /// </summary>
    GUIManager guimanager;
    /// <summary>
    /// Progress is the live value for the current goal. CompletedAchievements is the number of
    /// goals with all three tiers claimed.
    /// </summary>
    int Progress, CompletedAchievements;
    /// <summary>
    /// Loads or creates all saved state every time the screen opens. This must run before Start and
    /// Update read the arrays and flags.
    /// </summary>
    void OnEnable()
    {
        // Each goal has three tiers: index 0 is bronze, 1 is silver and 2 is gold. A slot holds 1
        // once that tier is claimed and 0 before.
        Achiv_1 = new int[3]; Achiv_2 = new int[3]; Achiv_3 = new int[3]; Achiv_4 = new int[3]; Achiv_5 = new int[3]; Achiv_6 = new int[3]; Achiv_7 = new int[3];
        // Every entry runs OnEnable, so each one replaces these shared arrays with fresh ones.
        // Each replacement is filled from the same saved keys, so all entries end up seeing the
        // same tier state.
        Achiv_8 = new int[3]; Achiv_9 = new int[3]; Achiv_10 = new int[3]; Achiv_11 = new int[3]; Achiv_12 = new int[3]; Achiv_13 = new int[3];
        // Achievements_Array has one slot per Achiv_ array. The loop below builds key names from
        // the index plus one, so this length and the fifteen keys "Achiv_1" to "Achiv_15" must
        // stay in step.
        Achiv_14 = new int[3]; Achiv_15 = new int[3]; Achievements_Array = new int[15];

        // On first run the zeroed array is saved, so the loop below can read every key without a
        // missing-key case.
        if (!PlayerPrefs.HasKey("Achiv_1")) PlayerPrefsX.SetIntArray("Achiv_1", Achiv_1);
        else Achiv_1 = PlayerPrefsX.GetIntArray("Achiv_1");
        // Same pattern for each goal: create and save the zeroed three-slot array if the key is
        // absent, otherwise replace the fresh array with the saved one.
        if (!PlayerPrefs.HasKey("Achiv_2")) PlayerPrefsX.SetIntArray("Achiv_2", Achiv_2);
        else Achiv_2 = PlayerPrefsX.GetIntArray("Achiv_2");
        if (!PlayerPrefs.HasKey("Achiv_3")) PlayerPrefsX.SetIntArray("Achiv_3", Achiv_3);
        else Achiv_3 = PlayerPrefsX.GetIntArray("Achiv_3");
        if (!PlayerPrefs.HasKey("Achiv_4")) PlayerPrefsX.SetIntArray("Achiv_4", Achiv_4);
        else Achiv_4 = PlayerPrefsX.GetIntArray("Achiv_4");
        if (!PlayerPrefs.HasKey("Achiv_5")) PlayerPrefsX.SetIntArray("Achiv_5", Achiv_5);
        else Achiv_5 = PlayerPrefsX.GetIntArray("Achiv_5");

        // A saved array replaces the fresh one as a whole. Its length is what was saved, which
        // here is always three, since only three-slot arrays are ever written under these keys.
        if (!PlayerPrefs.HasKey("Achiv_6")) PlayerPrefsX.SetIntArray("Achiv_6", Achiv_6);
        else Achiv_6 = PlayerPrefsX.GetIntArray("Achiv_6");

        if (!PlayerPrefs.HasKey("Achiv_7")) PlayerPrefsX.SetIntArray("Achiv_7", Achiv_7);
        else Achiv_7 = PlayerPrefsX.GetIntArray("Achiv_7");

        if (!PlayerPrefs.HasKey("Achiv_8")) PlayerPrefsX.SetIntArray("Achiv_8", Achiv_8);
        else Achiv_8 = PlayerPrefsX.GetIntArray("Achiv_8");

        if (!PlayerPrefs.HasKey("Achiv_9")) PlayerPrefsX.SetIntArray("Achiv_9", Achiv_9);
        else Achiv_9 = PlayerPrefsX.GetIntArray("Achiv_9");

        if (!PlayerPrefs.HasKey("Achiv_10")) PlayerPrefsX.SetIntArray("Achiv_10", Achiv_10);
        else Achiv_10 = PlayerPrefsX.GetIntArray("Achiv_10");

        if (!PlayerPrefs.HasKey("Achiv_11")) PlayerPrefsX.SetIntArray("Achiv_11", Achiv_11);
        else Achiv_11 = PlayerPrefsX.GetIntArray("Achiv_11");

        if (!PlayerPrefs.HasKey("Achiv_12")) PlayerPrefsX.SetIntArray("Achiv_12", Achiv_12);
        else Achiv_12 = PlayerPrefsX.GetIntArray("Achiv_12");

        if (!PlayerPrefs.HasKey("Achiv_13")) PlayerPrefsX.SetIntArray("Achiv_13", Achiv_13);
        else Achiv_13 = PlayerPrefsX.GetIntArray("Achiv_13");

        if (!PlayerPrefs.HasKey("Achiv_14")) PlayerPrefsX.SetIntArray("Achiv_14", Achiv_14);
        else Achiv_14 = PlayerPrefsX.GetIntArray("Achiv_14");

        if (!PlayerPrefs.HasKey("Achiv_15")) PlayerPrefsX.SetIntArray("Achiv_15", Achiv_15);
        else Achiv_15 = PlayerPrefsX.GetIntArray("Achiv_15");
        //Achievements Array
        for (int i = 0; i < Achievements_Array.Length; i++)
        {
            // Reads the saved copy by key rather than the Achiv_ field, so one loop can cover all
            // fifteen goals. The value matches the field, which was just loaded from the same key.
            int[] tiers = PlayerPrefsX.GetIntArray("Achiv_" + (i + 1).ToString());
            // Checks only the last tier. Tiers are claimed in order by PrizeHandler, so a 1 here
            // means all three are claimed.
            if (tiers[tiers.Length - 1] == 1)
            {
                // The array was created just above with every slot at 0, so only finished goals
                // need setting.
                Achievements_Array[i] = 1;
            }
        }

        // On first run the baseline starts at the current count, so progress made before this
        // screen existed is never reported as an increment.
        if (!PlayerPrefs.HasKey("int_Complete_Mission"))
        {
            int_Complete_Mission = GameData.LoadMissionComplete();
            // Saved at once, so later openings restore this value instead of taking a fresh count.
            // For example, a player with 7 missions when the key is first made gets a baseline of
            // 7, and reaching 10 later yields 3 to report.
            PlayerPrefs.SetInt("int_Complete_Mission", int_Complete_Mission);
        }
        else
        {
            // The restored baseline can lag the live count when missions were completed while the
            // screen was closed. For example, a baseline of 12 against 15 live gives a difference
            // of 3, sent on the first frame the bar is shown.
            int_Complete_Mission = PlayerPrefs.GetInt("int_Complete_Mission");
        }

        if (!PlayerPrefs.HasKey("int_Collect_Face"))
        {
            // Same first-run rule for faces: the current lifetime count becomes the baseline, so
            // only faces gained from now on are sent as steps.
            int_Collect_Face = GameData.LoadFaces();
            PlayerPrefs.SetInt("int_Collect_Face", int_Collect_Face);
        }
        else
        {
            int_Collect_Face = PlayerPrefs.GetInt("int_Collect_Face");
        }

        if (!PlayerPrefs.HasKey("int_Pickup_PowerUps"))
        {
            // Same first-run rule for power-ups: the baseline starts at the current total.
            int_Pickup_PowerUps = GameData.LoadMissionPowerups();
            PlayerPrefs.SetInt("int_Pickup_PowerUps", int_Pickup_PowerUps);
        }
        else
        {
            int_Pickup_PowerUps = PlayerPrefs.GetInt("int_Pickup_PowerUps");
        }

        if (!PlayerPrefs.HasKey("int_Use_Hover_Machine"))
        {
            // Same first-run rule for the hover machine: the baseline starts at the current count
            // of uses.
            int_Use_Hover_Machine = GameData.LoadMission_Hoverbike_use();
            PlayerPrefs.SetInt("int_Use_Hover_Machine", int_Use_Hover_Machine);
        }
        else
        {
            int_Use_Hover_Machine = PlayerPrefs.GetInt("int_Use_Hover_Machine");
        }

        // A missing key leaves the field at its default of false and saves false. Otherwise the
        // saved state is restored.
        if (!PlayerPrefs.HasKey("is_OneRun_MissionComplete"))
        {
            // Writes the key so later openings take the restore branch. The field already holds
            // false, because a bool field defaults to false.
            PlayerPrefsX.SetBool("is_OneRun_MissionComplete", false);
        }
        else
        {
            // A true value means the target was reached in an earlier visit and not yet claimed.
            // Start then shows the button straight away.
            is_OneRun_MissionComplete = PlayerPrefsX.GetBool("is_OneRun_MissionComplete");
        }

        if (!PlayerPrefs.HasKey("is_OneRun_DoubleJump_MiddleLane"))
        {
            PlayerPrefsX.SetBool("is_OneRun_DoubleJump_MiddleLane", false);
        }
        else
        {
            is_OneRun_DoubleJump_MiddleLane = PlayerPrefsX.GetBool("is_OneRun_DoubleJump_MiddleLane");
        }

        if (!PlayerPrefs.HasKey("is_OneRun_SingleLane_Distance"))
        {
            PlayerPrefsX.SetBool("is_OneRun_SingleLane_Distance", false);
        }
        else
        {
            is_OneRun_SingleLane_Distance = PlayerPrefsX.GetBool("is_OneRun_SingleLane_Distance");
        }

        if (!PlayerPrefs.HasKey("is_OneRun_HeartPower"))
        {
            PlayerPrefsX.SetBool("is_OneRun_HeartPower", false);
        }
        else
        {
            is_OneRun_HeartPower = PlayerPrefsX.GetBool("is_OneRun_HeartPower");
        }

        if (!PlayerPrefs.HasKey("is_OneRun_Coin"))
        {
            PlayerPrefsX.SetBool("is_OneRun_Coin", false);
        }
        else
        {
            is_OneRun_Coin = PlayerPrefsX.GetBool("is_OneRun_Coin");
        }

        if (!PlayerPrefs.HasKey("is_No_Gymnastic_Score"))
        {
            PlayerPrefsX.SetBool("is_No_Gymnastic_Score", false);
        }
        else
        {
            is_No_Gymnastic_Score = PlayerPrefsX.GetBool("is_No_Gymnastic_Score");
        }

        if (!PlayerPrefs.HasKey("is_Onerun_Mission_Score_Without_Coins"))
        {
            PlayerPrefsX.SetBool("is_Onerun_Mission_Score_Without_Coins", false);
        }
        else
        {
            // The last of the seven saved flags. Each one pairs with exactly one goal in Start,
            // ObjectiveHandler and PrizeHandler.
            is_Onerun_Mission_Score_Without_Coins = PlayerPrefsX.GetBool("is_Onerun_Mission_Score_Without_Coins");
        }

        // Counts finished goals now so that the Complete_Achivement entry has a value on its first
        // frame.
        Check_Complete_Achievements();
    }

    // Use this for initialization
    public void Start()
    {
        // Needed by PrizeHandler to refresh the rest of the GUI after a claim. The scene must
        // contain an object named GUI_Player.
        guimanager = GameObject.Find("GUI_Player").GetComponent<GUIManager>();
        // Hidden by default. Only a saved completion flag or a reached target in ObjectiveHandler
        // shows it.
        ClaimBtn.SetActive(false);
        // Only the seven flag goals have a case. Every other goal keeps its button hidden until
        // ObjectiveHandler runs on the first frame and compares live progress with the target.
        // Unity runs Start after the first OnEnable, so the flags read here are already loaded.
        switch (typeobjective)
        {
            case TypeObjective.DoubleJump_MiddleLane:
                // A saved flag shows the button even though the run counter may since have been
                // zeroed. ObjectiveHandler's else-if for this goal also checks the flag, so the
                // reset counter cannot hide the button again.
                if (is_OneRun_DoubleJump_MiddleLane)
                {
                    // Hiding the bar keeps it from showing together with the button.
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    // Counts this button once. ObjectiveHandler will not count it again, because
                    // it skips the count while the button is already active.
                    No_of_Claims++;
                    // Completed_Text is hidden because a pending claim means at least one tier is
                    // still open.
                    Completed_Text.SetActive(false);
                }
                break;
            case TypeObjective.Complete_Missions_OneRun:
                // Same as above for the missions-in-one-run goal, driven by its saved flag.
                if (is_OneRun_MissionComplete)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);
                }
                break;
            case TypeObjective.Run_Straight:
                // Same for the straight-run distance goal.
                if (is_OneRun_SingleLane_Distance)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);
                }
                break;
            case TypeObjective.Pickup_Heart:
                // Same for the heart pickup goal.
                if (is_OneRun_HeartPower)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);
                }
                break;
            case TypeObjective.Collect_Coins:
                // Same for the one-run coin goal.
                if (is_OneRun_Coin)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);
                }
                break;
            case TypeObjective.No_Gymnastic_skills:
                // Same for the score-without-jumping goal.
                if (is_No_Gymnastic_Score)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);
                }
                break;
            case TypeObjective.Score_without_Coins:
                // Same for the score-without-coins goal. Its progress comes from
                // Achivements.instance rather than a static counter here.
                if (is_Onerun_Mission_Score_Without_Coins)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);
                }
                break;
        }
    }
    /// <summary>
    /// Progress is polled on every frame rather than pushed by events, so every branch below must
    /// be safe to repeat.
    /// </summary>
    void Update()
    {
        // Runs on every frame while the entry is enabled, so the display follows counters that
        // change elsewhere without any call into this class.
        ObjectiveHandler();
    }
    /// <summary>
    /// Sets the tier texts and prize from the count of claimed tiers, then shows either a claim
    /// button or a progress bar. For incremental goals it also queues a report of new progress.
    /// </summary>
    void ObjectiveHandler()
    {
        // Recounted on every frame so the Complete_Achivement entry reflects goals claimed on
        // other entries.
        Check_Complete_Achievements();
        // Placeholder for goals that send no incremental report. Those goals never pass this value
        // anywhere.
        string achivement_name = "str";
        // Stays 0 for every goal without an incremental report. It is only passed on inside the
        // four branches that compute it.
        int diff = 0;
        // Every case follows the same steps: read Progress, count claimed tiers, set Target, Prize
        // and texts for that tier, then either show the claim button or redraw the bar.
        switch (typeobjective)
        {
            case TypeObjective.Unlock_Character:
                //Check for Achivements
                Progress = GameData.LoadPlayer();
                // Declared in the first case only. C# switch sections share one scope, so later
                // cases assign it without declaring it again.
                int Total_Complete = 0;
                // Claimed tiers are contiguous from index 0, so this count, from 0 to 3, is also
                // the index of the tier in progress.
                for (int i = 0; i < Achiv_1.Length; i++)
                {
                    if (Achiv_1[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                // For example, Achiv_1 holding [1,0,0] gives a count of 1. The silver branch is
                // then chosen, with Target 3 and Prize 6.
                if (Total_Complete == 0)
                {
                    Target = 2;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Unlocker";
                    Desc_Text.GetComponent<Text>().text = "Two heads better than one.";
                    // Concatenating with an empty string turns the int into its text, for example
                    // 3 into "3".
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 3;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Unlocker";
                    Desc_Text.GetComponent<Text>().text = "Two heads better than one II";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    Target = 4;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Unlocker";
                    Desc_Text.GetComponent<Text>().text = "Two heads better than one III";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    // All tiers claimed: the entry keeps the gold texts and shows neither a bar
                    // nor a button.
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Unlocker";
                    Desc_Text.GetComponent<Text>().text = "Two heads better than one III";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                // Checking !activeSelf makes No_of_Claims rise once per shown button, not once per
                // frame. Total_Complete != 3 stops a finished goal from offering a claim with its
                // stale Target.
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    // For example, with 2 characters and nothing claimed, 2 >= 2 shows the button
                    // and raises No_of_Claims once. On later frames activeSelf is true, so the
                    // count does not rise again.
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target)
                {
                    // Integer percent, rounded down, for example 1 of 2 gives 50. The fill is that
                    // percent over 100, giving 0.5, so the bar and its label always match.
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    // Value is at most 99 here because Progress < Target, so the fill stays below
                    // 1. For example, 3 of 4 gives 75 and a fill of 0.75.
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    // The label is built from the rounded-down Value, for example "75 %", so it
                    // never shows more than the bar.
                    Percentage_Text.GetComponent<Text>().text = "" + Value + " %";

                }


                break;
            case TypeObjective.Complete_Mission:
                //Check for Achivements
                Progress = GameData.LoadMissionComplete();
                Total_Complete = 0;
                for (int i = 0; i < Achiv_2.Length; i++)
                {
                    if (Achiv_2[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    // Targets grow as 10, 20 and 30 while the prize grows as 3, 6 and 9. Every
                    // goal here pays 3, 6 and 9 keys for its three tiers.
                    Target = 10;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Little Surfer Agent";
                    Desc_Text.GetComponent<Text>().text = "Complete 10 Missions.";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Little Surfer Agent
                    achivement_name = "achievement_little_surfer_agent";
                }
                else if (Total_Complete == 1)
                {
                    Target = 20;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Midi Surfer Agent";
                    Desc_Text.GetComponent<Text>().text = "Complete 20 Missions.";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Midi Surfer Agent
                    achivement_name = "achievement_midi_surfer_agent";
                }

                else if (Total_Complete == 2)
                {
                    Target = 30;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Super Surfer Agent";
                    Desc_Text.GetComponent<Text>().text = "Complete 30 Missions.";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Super Surfer Agent
                    achivement_name = "achievement_super_surfer_agent";
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Super Surfer Agent";
                    Desc_Text.GetComponent<Text>().text = "Complete 30 Missions.";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                // For example, at 10 missions with nothing claimed the button appears. After the
                // claim Target becomes 20, so 10 < 20 brings back the bar at 50 with the label "10
                // / 20".
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target)
                {
                    // Integer math, for example 13 of 20 gives 1300 / 20 = 65 and a fill of 0.65.
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    // Counting goals show raw counts such as "7 / 10" instead of a percent.
                    Percentage_Text.GetComponent<Text>().text = Progress + " / " + Target;
                    // New progress since the last report, for example 15 live against a 12
                    // baseline gives 3. A zero or negative value sends nothing.
                    diff = Progress - int_Complete_Mission;
                    // Reports against the tier now in progress, named in achivement_name above.
                    ReportIncrementalProgress(achivement_name, diff);
                }
                break;
            case TypeObjective.Collect_Face:
                //Check for Achivements
                Progress = GameData.LoadFaces();
                Total_Complete = 0;
                for (int i = 0; i < Achiv_3.Length; i++)
                {
                    if (Achiv_3[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    Target = 50;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Face Hunter";
                    Desc_Text.GetComponent<Text>().text = "Collect 50 Faces.";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Baby Face Hunter
                    achivement_name = "achievement_baby_face_hunter";
                }
                else if (Total_Complete == 1)
                {
                    // The jump between tiers is large: 50, then 500, then 1000.
                    Target = 500;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Face Hunter";
                    Desc_Text.GetComponent<Text>().text = "Collect 500 Faces.";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Mega Face Hunter
                    achivement_name = "achievement_mega_face_hunter";
                }

                else if (Total_Complete == 2)
                {
                    Target = 1000;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Face Hunter";
                    Desc_Text.GetComponent<Text>().text = "Collect 1000 Faces.";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Jumbo Face Hunter
                    achivement_name = "achievement_jumbo_face_hunter";
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Face Hunter";
                    Desc_Text.GetComponent<Text>().text = "Collect 1000 Faces.";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target)
                {
                    // For example, 137 of 500 gives 13700 / 500 = 27, a fill of 0.27 and the label
                    // "137 / 500".
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = Progress + " / " + Target;
                    // Only computed while the bar is shown, so no steps are sent while a claim is
                    // waiting or after all tiers are claimed.
                    diff = Progress - int_Collect_Face;
                    ReportIncrementalProgress(achivement_name, diff);
                }
                break;
            case TypeObjective.Complete_Achivement:
                //Check for Achivements
                Progress = CompletedAchievements;
                Total_Complete = 0;
                for (int i = 0; i < Achiv_4.Length; i++)
                {
                    if (Achiv_4[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    // For example, with the gold tier claimed on ten goals the count reaches 10
                    // and the bronze button appears.
                    Target = 10;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Achivements";
                    Desc_Text.GetComponent<Text>().text = "Complete 10 Achivments";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 12;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Achivements";
                    Desc_Text.GetComponent<Text>().text = "Complete 12 Achivments";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    // All the other goals: this one's own gold tier is the one being reached.
                    Target = Achievements_Array.Length - 1;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Achivements";
                    Desc_Text.GetComponent<Text>().text = "Complete All Achivments";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Achivements";
                    Desc_Text.GetComponent<Text>().text = "Complete All Achivments";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                // Gold needs 14, which is reachable because this goal's own gold slot is the only
                // one that cannot be claimed before it.
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target)
                {
                    // For example, 7 of 12 gives 700 / 12 = 58 and a fill of 0.58.
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = Progress + " / " + Target;

                }
                break;
            case TypeObjective.Pickup_PowerUps:
                //Check for Achivements
                Progress = GameData.LoadMissionPowerups();
                Total_Complete = 0;
                for (int i = 0; i < Achiv_5.Length; i++)
                {
                    if (Achiv_5[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    Target = 50;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Pickup Powers";
                    Desc_Text.GetComponent<Text>().text = "Pick up 50 powers while running";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Baby Pickup Powers
                    achivement_name = "achievement_baby_pickup_powers";
                }
                else if (Total_Complete == 1)
                {
                    // Silver needs 1500 and gold 7500, far beyond the bronze 50.
                    Target = 1500;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Pickup Powers";
                    Desc_Text.GetComponent<Text>().text = "Pick up 1500 powers while running";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Mega Pickup Powers
                    achivement_name = "achievement_mega_pickup_powers";
                }

                else if (Total_Complete == 2)
                {
                    Target = 7500;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Pickup Powers";
                    Desc_Text.GetComponent<Text>().text = "Pick up 7500 powers while running";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Jumbo Pickup Powers
                    achivement_name = "achievement_jumbo_pickup_powers";
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Pickup Powers";
                    Desc_Text.GetComponent<Text>().text = "Pick up 7500 powers while running";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target)
                {
                    // For example, 1200 of 1500 gives 120000 / 1500 = 80, a fill of 0.80 and the
                    // label "1200 / 1500".
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = Progress + " / " + Target;
                    // For example, 1210 live against a baseline of 1200 gives 10 steps for the
                    // silver achievement name.
                    diff = Progress - int_Pickup_PowerUps;
                    ReportIncrementalProgress(achivement_name, diff);
                }
                break;
            case TypeObjective.Unlock_Outfits:
                // Lifetime outfit purchase count. This goal has no baseline and no incremental
                // report; its tiers are reported only as unlocks when claimed.
                Progress = GameData.LoadPurchasedOutfit();
                Total_Complete = 0;
                for (int i = 0; i < Achiv_6.Length; i++)
                {
                    if (Achiv_6[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    Target = 4;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Looking Good";
                    Desc_Text.GetComponent<Text>().text = "Purchase 4 outfits Or Dress";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 6;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Looking Good";
                    Desc_Text.GetComponent<Text>().text = "Purchase 6 outfits Or Dress";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    Target = 8;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Looking Good";
                    Desc_Text.GetComponent<Text>().text = "Purchase 8 outfits Or Dress";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Looking Good";
                    Desc_Text.GetComponent<Text>().text = "Purchase 8 outfits Or Dress";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target)
                {
                    // For example, 5 of 6 gives 500 / 6 = 83, rounded down, and the label "83 %".
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = "" + Value + " %";

                }

                break;
            case TypeObjective.Score_without_Coins:
                //Check For Achivemetns
                Progress = Achivements.instance.Onerun_Mission_Score_Without_Coins;
                Total_Complete = 0;
                for (int i = 0; i < Achiv_7.Length; i++)
                {
                    if (Achiv_7[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    // Targets are 10000, 50000 and 100000 points in one run.
                    Target = 10000;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Coin Alert";
                    Desc_Text.GetComponent<Text>().text = "Score 10000 in 1 run without\ncollecting coins";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 50000;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Coin Alert";
                    Desc_Text.GetComponent<Text>().text = "Score 50000 in 1 run without\ncollecting coins";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    Target = 100000;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Coin Alert";
                    Desc_Text.GetComponent<Text>().text = "Score 100000 in 1 run without\ncollecting coins";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Coin Alert";
                    Desc_Text.GetComponent<Text>().text = "Score 100000 in 1 run without\ncollecting coins";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                // The flag is written in the same frame the button appears. activeSelf keeps this
                // from being written again on later frames.
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    // The flag is saved at the moment the target is reached, so the claim stays
                    // offered after the run counter is reset.
                    is_Onerun_Mission_Score_Without_Coins = true;
                    PlayerPrefsX.SetBool("is_Onerun_Mission_Score_Without_Coins", is_Onerun_Mission_Score_Without_Coins);
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target && !is_Onerun_Mission_Score_Without_Coins)
                {
                    // For example, 42000 of 50000 gives 4200000 / 50000 = 84, shown as "84 %".
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = "" + Value + " %";

                }
                break;

            case TypeObjective.Complete_Missions_OneRun:
                //Check For Achivemetns
                Progress = OneRun_MissionComplete;
                Total_Complete = 0;
                for (int i = 0; i < Achiv_8.Length; i++)
                {
                    if (Achiv_8[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    // Three, five and seven missions in one run for the three tiers.
                    Target = 3;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Mission Master";
                    Desc_Text.GetComponent<Text>().text = "Complete 3 missions in 1 run";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 5;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Mission Master";
                    Desc_Text.GetComponent<Text>().text = "Complete 5 missions in 1 run";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    Target = 7;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Mission Master";
                    Desc_Text.GetComponent<Text>().text = "Complete 7 missions in 1 run";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Mission Master";
                    Desc_Text.GetComponent<Text>().text = "Complete 7 missions in 1 run";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    // Set and saved together, so leaving the screen right after reaching the
                    // target still keeps the claim.
                    is_OneRun_MissionComplete = true;
                    PlayerPrefsX.SetBool("is_OneRun_MissionComplete", is_OneRun_MissionComplete);
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target && !is_OneRun_MissionComplete)
                {
                    // For example, 2 of 3 gives 200 / 3 = 66, shown as "66 %".
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = "" + Value + " %";

                }
                break;
            case TypeObjective.DoubleJump_MiddleLane:
                //Check For Achivemetns
                Progress = OneRun_DoubleJump_MiddleLane;
                Total_Complete = 0;
                for (int i = 0; i < Achiv_9.Length; i++)
                {
                    if (Achiv_9[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    Target = 10;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby High Jumper";
                    Desc_Text.GetComponent<Text>().text = "Collect 10 Jump powers from\nmiddle row in 1 run ";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 25;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega High Jumper";
                    Desc_Text.GetComponent<Text>().text = "Collect 25 Jump powers from\nmiddle row in 1 run ";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    Target = 50;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo High Jumper";
                    Desc_Text.GetComponent<Text>().text = "Collect 50 Jump powers from\nmiddle row in 1 run ";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo High Jumper";
                    Desc_Text.GetComponent<Text>().text = "Collect 50 Jump powers from\nmiddle row in 1 run ";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);
                    // Order inside this block does not matter. Everything here runs in one frame
                    // before the display is drawn.
                    is_OneRun_DoubleJump_MiddleLane = true;
                    PlayerPrefsX.SetBool("is_OneRun_DoubleJump_MiddleLane", is_OneRun_DoubleJump_MiddleLane);
                }
                else if (Progress < Target && !is_OneRun_DoubleJump_MiddleLane)
                {
                    // For example, 12 of 25 gives 1200 / 25 = 48, a fill of 0.48.
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = "" + Value + " %";

                }
                break;
            case TypeObjective.FB_Top_Runner_Beat:
                //Check For Achivemetns
                Progress = GameData.LoadFBTopRunnerBeat();
                Total_Complete = 0;
                for (int i = 0; i < Achiv_10.Length; i++)
                {
                    if (Achiv_10[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    // Five, ten and twenty-five for the three tiers.
                    Target = 5;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Top Runner";
                    Desc_Text.GetComponent<Text>().text = "Facebook Top Runner beat 5 friends";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 10;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Top Runner";
                    Desc_Text.GetComponent<Text>().text = "Facebook Top Runner beat 10 friends";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    Target = 25;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Top Runner";
                    Desc_Text.GetComponent<Text>().text = "Facebook Top Runner beat 25 friends";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Top Runner";
                    Desc_Text.GetComponent<Text>().text = "Facebook Top Runner beat 25 friends";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target)
                {
                    // For example, 7 of 10 gives 70, a fill of 0.70 and the label "70 %".
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = "" + Value + " %";

                }
                break;
            case TypeObjective.No_Gymnastic_skills:
                //Check For Achivemetns
                Progress = No_Gymnastic_Score;
                Total_Complete = 0;
                for (int i = 0; i < Achiv_11.Length; i++)
                {
                    if (Achiv_11[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    // Tiers need 5000, 10000 and 25000 points.
                    Target = 5000;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby No Gymnastic Skil";
                    Desc_Text.GetComponent<Text>().text = "Score 5000 in 1 run without\njump & slide";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 10000;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega No Gymnastic Skil";
                    Desc_Text.GetComponent<Text>().text = "Score 10000 in 1 run without\njump & slide";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    Target = 25000;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo No Gymnastic Skil";
                    Desc_Text.GetComponent<Text>().text = "Score 25000 in 1 run without\njump & slide";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo No Gymnastic Skil";
                    Desc_Text.GetComponent<Text>().text = "Score 25000 in 1 run without\njump & slide";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    // Saved so the claim outlives the run that reached it.
                    is_No_Gymnastic_Score = true;
                    PlayerPrefsX.SetBool("is_No_Gymnastic_Score", is_No_Gymnastic_Score);
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target && !is_No_Gymnastic_Score)
                {
                    // For example, 3750 of 5000 gives 375000 / 5000 = 75, shown as "75 %".
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = "" + Value + " %";

                }
                break;
            case TypeObjective.Run_Straight:
                //Check For Achivemetns
                Progress = OneRun_SingleLane_Distance;
                Total_Complete = 0;
                for (int i = 0; i < Achiv_12.Length; i++)
                {
                    if (Achiv_12[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    // Targets are 7500, 12500 and 21500.
                    Target = 7500;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Straight Ahead";
                    Desc_Text.GetComponent<Text>().text = "Run Straight 7500 Kms without\nchanging lane.";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 12500;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Straight Ahead";
                    Desc_Text.GetComponent<Text>().text = "Run Straight 12500 Kms without\nchanging lane.";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    Target = 21500;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Straight Ahead";
                    Desc_Text.GetComponent<Text>().text = "Run Straight 21500 Kms without\nchanging lane.";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Straight Ahead";
                    Desc_Text.GetComponent<Text>().text = "Run Straight 21500 Kms without\nchanging lane.";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    is_OneRun_SingleLane_Distance = true;
                    PlayerPrefsX.SetBool("is_OneRun_SingleLane_Distance", is_OneRun_SingleLane_Distance);
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target && !is_OneRun_SingleLane_Distance)
                {
                    // For example, 9999 of 12500 gives 999900 / 12500 = 79 after rounding down, so
                    // the bar reads 79 and not 80.
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = "" + Value + " %";

                }
                break;
            case TypeObjective.Pickup_Heart:
                //Check For Achivemetns
                Progress = OneRun_HeartPower;
                Total_Complete = 0;
                for (int i = 0; i < Achiv_13.Length; i++)
                {
                    if (Achiv_13[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    // Targets are 3, 8 and 15.
                    Target = 3;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Heart Lover";
                    Desc_Text.GetComponent<Text>().text = "Pick up 3 hearts power while running";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 8;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Heart Lover";
                    Desc_Text.GetComponent<Text>().text = "Pick up 5 hearts power while running";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    Target = 15;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Heart Lover";
                    Desc_Text.GetComponent<Text>().text = "Pick up 15 hearts power while running";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Heart Lover";
                    Desc_Text.GetComponent<Text>().text = "Pick up 15 hearts power while running";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    is_OneRun_HeartPower = true;
                    PlayerPrefsX.SetBool("is_OneRun_HeartPower", is_OneRun_HeartPower);
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target && !is_OneRun_HeartPower)
                {
                    // For example, 6 of 15 gives 600 / 15 = 40, a fill of 0.40.
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = "" + Value + " %";

                }
                break;
            case TypeObjective.Collect_Coins:
                //Check For Achivemetns
                Progress = OneRun_Coin;
                Total_Complete = 0;
                for (int i = 0; i < Achiv_14.Length; i++)
                {
                    if (Achiv_14[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    // Targets are 1500, 6000 and 12500 coins.
                    Target = 1500;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Baby Richi Rich";
                    Desc_Text.GetComponent<Text>().text = "Collect 1500 coins";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 1)
                {
                    Target = 6000;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Mega Richi Rich";
                    Desc_Text.GetComponent<Text>().text = "Collect 6000 coins";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }

                else if (Total_Complete == 2)
                {
                    Target = 12500;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Jumbo Richi Rich";
                    Desc_Text.GetComponent<Text>().text = "Collect 12500 coins";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Jumbo Richi Rich";
                    Desc_Text.GetComponent<Text>().text = "Collect 12500 coins";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    is_OneRun_Coin = true;
                    PlayerPrefsX.SetBool("is_OneRun_Coin", is_OneRun_Coin);
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target && !is_OneRun_Coin)
                {
                    // For example, 4500 of 6000 gives 450000 / 6000 = 75, shown as "75 %".
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    Percentage_Text.GetComponent<Text>().text = "" + Value + " %";

                }
                break;
            case TypeObjective.Use_Hover_Machine:
                //Check For Achivemetns
                Progress = GameData.LoadMission_Hoverbike_use();
                Total_Complete = 0;
                for (int i = 0; i < Achiv_15.Length; i++)
                {
                    if (Achiv_15[i] == 1)
                    {
                        Total_Complete++;
                    }
                }
                if (Total_Complete == 0)
                {
                    // Targets are 100, 1500 and 5000 uses. The tier names start with Little, Midi
                    // and Super, like the mission goal, instead of Baby, Mega and Jumbo.
                    Target = 100;
                    Prize = 3;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Bronze;
                    Title_Text.GetComponent<Text>().text = "Little Hover Machine";
                    Desc_Text.GetComponent<Text>().text = "Use 100 hover machine";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Little Hover Machine
                    achivement_name = "achievement_little_hover_machine";
                }
                else if (Total_Complete == 1)
                {
                    Target = 1500;
                    Prize = 6;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Silver;
                    Title_Text.GetComponent<Text>().text = "Midi Hover Machine";
                    Desc_Text.GetComponent<Text>().text = "Use 1500 hover machine";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Midi Hover Machine
                    achivement_name = "achievement_midi_hover_machine";
                }

                else if (Total_Complete == 2)
                {
                    Target = 5000;
                    Prize = 9;
                    Cup_Image.GetComponent<Image>().sprite = Cup_Gold;
                    Title_Text.GetComponent<Text>().text = "Super Hover Machine";
                    Desc_Text.GetComponent<Text>().text = "Use 5000 hover machine";
                    Prize_Text.GetComponent<Text>().text = "" + Prize;
                    //Achivement Super Hover Machine
                    achivement_name = "achievement_super_hover_machine";
                }
                else if (Total_Complete == 3)
                {
                    Completed_Text.SetActive(true);
                    Title_Text.GetComponent<Text>().text = "Super Hover Machine";
                    Desc_Text.GetComponent<Text>().text = "Use 5000 hover machine";
                    Prize_Text.GetComponent<Text>().text = "";
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(false);
                }
                if (Progress >= Target && Total_Complete != 3 && !ClaimBtn.activeSelf)
                {
                    ProgressBar.SetActive(false);
                    ClaimBtn.SetActive(true);
                    No_of_Claims++;
                    Completed_Text.SetActive(false);

                }
                else if (Progress < Target)
                {
                    int Value = (Progress * 100) / Target;
                    float Value_Float = ((float)Value) / 100;
                    ProgressBar.SetActive(true);
                    ClaimBtn.SetActive(false);
                    Completed_Text.SetActive(false);
                    Bar.GetComponent<Image>().fillAmount = Value_Float;
                    // Shows raw counts, for example "40 / 100".
                    Percentage_Text.GetComponent<Text>().text = Progress + " / " + Target;
                    // For example, 45 live against a baseline of 40 gives 5 steps for the current
                    // tier's name.
                    diff = Progress - int_Use_Hover_Machine;
                    ReportIncrementalProgress(achivement_name, diff);
                }
                break;
        }
    }



    /// <summary>
    /// Click handler for the claim button. The keys are paid before PrizeHandler advances the tier,
    /// so Prize still holds the value of the tier being claimed.
    /// </summary>
    public void Claim_Btn()
    {
        // Plays the claim sound first, before any state changes.
        SoundManager.instance.PlayingSound("Claim_Button");
        // Balances the increment made when this button was shown. The button is hidden, so a
        // next tier already reached is shown and counted again.
        No_of_Claims--;
        ClaimBtn.SetActive(false);
        // Read, add and save: for example, 20 saved keys plus a silver Prize of 6 saves 26. Prize
        // still holds the tier being claimed, because PrizeHandler has not yet rerun
        // ObjectiveHandler.
        GameData.SaveKey(GameData.LoadKey() + Prize);
        // Refreshes the shown key total after saving it.
        Coin_Key_Details.instance.KeyUpdate();
        PrizeHandler();

    }
    /// <summary>
    /// Marks the first unclaimed tier as claimed, saves it and reports the unlock. It then reruns
    /// ObjectiveHandler at once, so the next tier's target and texts replace the claimed one in the
    /// same frame.
    /// </summary>
    void PrizeHandler()
    {
        // Stays unchanged only when every tier was already claimed, since the loop below then
        // finds no zero slot.
        string achivement_name = "abc";
        // Each case claims one tier of its goal and saves the array. Most cases also report the
        // unlock, and every case reruns ObjectiveHandler. Seven cases first clear and save their
        // is_ flag.
        switch (typeobjective)
        {
            case TypeObjective.Unlock_Character:
                // For example, [1,0,0] sets index 1 and breaks, leaving [1,1,0] and the silver
                // name.
                for (int i = 0; i < Achiv_1.Length; i++)
                {
                    // Claims the lowest unclaimed tier and stops, so tiers always fill in order 0,
                    // 1, 2. The gold check in OnEnable depends on this.
                    if (Achiv_1[i] == 0)
                    {
                        Achiv_1[i] = 1;
                        if (i == 0)//Achivemet Baby Unlocker
                        {
                            achivement_name = "achievement_baby_unlocker";
                        }
                        else if (i == 1)//Achivemet Mega Unlocker
                        {
                            achivement_name = "achievement_mega_unlocker";
                        }
                        else if (i == 2)//Achivemet Jumbo Unlocker
                        {
                            achivement_name = "achievement_jumbo_unlocker";
                        }
                        break;
                    }
                }
                // Saved before the report and the refresh, so a failed native call cannot lose the
                // claim.
                PlayerPrefsX.SetIntArray("Achiv_1", Achiv_1);
                // Reports the tier just claimed, by the name chosen in the loop.
                ReportAchievementUnlock(typeobjective, achivement_name);
                // The rerun counts the new tier, so texts, Target and Prize switch to the next
                // tier in this same frame.
                ObjectiveHandler();
                break;
            case TypeObjective.Complete_Mission:
                for (int i = 0; i < Achiv_2.Length; i++)
                {
                    if (Achiv_2[i] == 0)
                    {
                        Achiv_2[i] = 1;
                        if (i == 0)//Achivemet Little Surfer Agent
                        {
                            achivement_name = "achievement_little_surfer_agent";
                        }
                        else if (i == 1)//Achivemet Midi Surfer Agent
                        {
                            achivement_name = "achievement_midi_surfer_agent";
                        }
                        else if (i == 2)//Achivemet Super Surfer Agent
                        {
                            achivement_name = "achievement_super_surfer_agent";
                        }
                        break;
                    }
                }
                // The array is saved even though no unlock is sent, so the claim is kept.
                PlayerPrefsX.SetIntArray("Achiv_2", Achiv_2);
                // No unlock call here. This goal is reported through incremental progress in
                // ObjectiveHandler instead.
                ObjectiveHandler();
                break;
            case TypeObjective.Collect_Face:
                for (int i = 0; i < Achiv_3.Length; i++)
                {
                    if (Achiv_3[i] == 0)
                    {
                        Achiv_3[i] = 1;
                        if (i == 0)//Achivemet Baby Face Hunter
                        {
                            achivement_name = "achievement_baby_face_hunter";
                        }
                        else if (i == 1)//Achivemet Mega Face Hunter
                        {
                            achivement_name = "achievement_mega_face_hunter";
                        }
                        else if (i == 2)//Achivemet Jumbo Face Hunter
                        {
                            achivement_name = "achievement_jumbo_face_hunter";
                        }
                        break;
                    }
                }
                // As with missions, no unlock call follows: the face goal is sent through
                // incremental progress in ObjectiveHandler.
                PlayerPrefsX.SetIntArray("Achiv_3", Achiv_3);
                ObjectiveHandler();
                break;
            case TypeObjective.Complete_Achivement:
                for (int i = 0; i < Achiv_4.Length; i++)
                {
                    if (Achiv_4[i] == 0)
                    {
                        Achiv_4[i] = 1;
                        if (i == 0)//Achivemet Baby Achivements
                        {
                            achivement_name = "achievement_baby_achivements";
                        }
                        else if (i == 1)//Achivemet Mega Achivements
                        {
                            achivement_name = "achievement_mega_achivements";
                        }
                        else if (i == 2)//Achivemet Jumbo Achivements
                        {
                            achivement_name = "achievement_jumbo_achivements";
                        }
                        break;
                    }
                }
                PlayerPrefsX.SetIntArray("Achiv_4", Achiv_4);
                // Reports the tier of the finished-goals goal just claimed.
                ReportAchievementUnlock(typeobjective, achivement_name);
                ObjectiveHandler();
                break;
            case TypeObjective.Pickup_PowerUps:
                for (int i = 0; i < Achiv_5.Length; i++)
                {
                    if (Achiv_5[i] == 0)
                    {
                        Achiv_5[i] = 1;
                        if (i == 0)//Achivemet Baby Pickup Powers
                        {
                            achivement_name = "achievement_baby_pickup_powers";
                        }
                        else if (i == 1)//Achivemet Mega Pickup Powers
                        {
                            achivement_name = "achievement_mega_pickup_powers";
                        }
                        else if (i == 2)//Achivemet Jumbo Pickup Powers
                        {
                            achivement_name = "achievement_jumbo_pickup_powers";
                        }
                        break;
                    }
                }
                // No unlock call for power-ups either, since this goal is sent as incremental
                // steps.
                PlayerPrefsX.SetIntArray("Achiv_5", Achiv_5);
                ObjectiveHandler();
                break;
            case TypeObjective.Unlock_Outfits:
                for (int i = 0; i < Achiv_6.Length; i++)
                {
                    if (Achiv_6[i] == 0)
                    {
                        Achiv_6[i] = 1;
                        if (i == 0)//Achivemet Baby Looking Good
                        {
                            achivement_name = "achievement_baby_looking_good";
                        }
                        else if (i == 1)//Achivemet Mega Looking Good
                        {
                            achivement_name = "achievement_mega_looking_good";
                        }
                        else if (i == 2)//Achivemet Jumbo Looking Good
                        {
                            achivement_name = "achievement_jumbo_looking_good";
                        }
                        break;
                    }
                }
                PlayerPrefsX.SetIntArray("Achiv_6", Achiv_6);
                // Outfits have no incremental report, so the claim is what reports the unlock.
                ReportAchievementUnlock(typeobjective, achivement_name);
                ObjectiveHandler();
                break;
            case TypeObjective.Score_without_Coins:
                for (int i = 0; i < Achiv_7.Length; i++)
                {
                    if (Achiv_7[i] == 0)
                    {
                        Achiv_7[i] = 1;
                        if (i == 0)//Achivemet Baby Coin Alert
                        {
                            achivement_name = "achievement_baby_coin_alert";
                        }
                        else if (i == 1)//Achivemet Mega Coin Alert
                        {
                            achivement_name = "achievement_mega_coin_alert";
                        }
                        else if (i == 2)//Achivemet Jumbo Coin Alert
                        {
                            achivement_name = "achievement_jumbo_coin_alert";
                        }
                        break;
                    }
                }
                // Cleared so that the next tier needs a new qualifying run rather than reusing the
                // run that earned this one.
                is_Onerun_Mission_Score_Without_Coins = false;
                PlayerPrefsX.SetBool("is_Onerun_Mission_Score_Without_Coins", is_Onerun_Mission_Score_Without_Coins);
                // The cleared flag and the new tier state are both saved before the report, so a
                // restart sees them together.
                PlayerPrefsX.SetIntArray("Achiv_7", Achiv_7);
                ReportAchievementUnlock(typeobjective, achivement_name);
                ObjectiveHandler();
                break;

            case TypeObjective.Complete_Missions_OneRun:
                for (int i = 0; i < Achiv_8.Length; i++)
                {
                    if (Achiv_8[i] == 0)
                    {
                        Achiv_8[i] = 1;
                        if (i == 0)//Achivemet Baby Mission Master
                        {
                            achivement_name = "achievement_baby_mission_master";
                        }
                        else if (i == 1)//Achivemet Mega Mission Master
                        {
                            achivement_name = "achievement_mega_mission_master";
                        }
                        else if (i == 2)//Achivemet Jumbo Mission Master
                        {
                            achivement_name = "achievement_jumbo_mission_master";
                        }
                        break;
                    }
                }
                // If the run counter is still at or above the next target, the rerun below shows
                // the button again and sets the flag anew. For example, a run with 5 missions
                // claims bronze at 3, and 5 >= 5 offers silver at once.
                is_OneRun_MissionComplete = false;
                PlayerPrefsX.SetBool("is_OneRun_MissionComplete", is_OneRun_MissionComplete);
                PlayerPrefsX.SetIntArray("Achiv_8", Achiv_8);
                ReportAchievementUnlock(typeobjective, achivement_name);
                ObjectiveHandler();
                break;
            case TypeObjective.DoubleJump_MiddleLane:
                for (int i = 0; i < Achiv_9.Length; i++)
                {
                    if (Achiv_9[i] == 0)
                    {
                        Achiv_9[i] = 1;
                        if (i == 0)//Achivemet Baby High Jumper
                        {
                            achivement_name = "achievement_baby_high_jumper";
                        }
                        else if (i == 1)//Achivemet Mega High Jumper
                        {
                            achivement_name = "achievement_mega_high_jumper";
                        }
                        else if (i == 2)//Achivemet Jumbo High Jumper
                        {
                            achivement_name = "achievement_jumbo_high_jumper";
                        }
                        break;
                    }
                }
                is_OneRun_DoubleJump_MiddleLane = false;
                // Writes the literal false, the same value just given to the field.
                PlayerPrefsX.SetBool("is_OneRun_DoubleJump_MiddleLane", false);
                PlayerPrefsX.SetIntArray("Achiv_9", Achiv_9);
                ReportAchievementUnlock(typeobjective, achivement_name);
                ObjectiveHandler();
                break;
            case TypeObjective.FB_Top_Runner_Beat:
                for (int i = 0; i < Achiv_10.Length; i++)
                {
                    if (Achiv_10[i] == 0)
                    {
                        Achiv_10[i] = 1;
                        if (i == 0)//Achivemet Baby Top Runner
                        {
                            achivement_name = "achievement_baby_top_runner";
                        }
                        else if (i == 1)//Achivemet Mega Top Runner
                        {
                            achivement_name = "achievement_mega_top_runner";
                        }
                        else if (i == 2)//Achivemet Jumbo Top Runner
                        {
                            achivement_name = "achievement_jumbo_top_runner";
                        }
                        break;
                    }
                }
                // Saved before the report like the other cases. No flag is involved, because this
                // goal reads a lifetime count.
                PlayerPrefsX.SetIntArray("Achiv_10", Achiv_10);
                ReportAchievementUnlock(typeobjective, achivement_name);
                ObjectiveHandler();
                break;
            case TypeObjective.No_Gymnastic_skills:
                for (int i = 0; i < Achiv_11.Length; i++)
                {
                    if (Achiv_11[i] == 0)
                    {
                        Achiv_11[i] = 1;
                        if (i == 0)//Achivemet Baby No Gymnastic Skill
                        {
                            achivement_name = "achievement_baby_no_gymnastic_skil";
                        }
                        else if (i == 1)//Achivemet Mega No Gymnastic Skill
                        {
                            achivement_name = "achievement_mega_no_gymnastic_skil";
                        }
                        else if (i == 2)//Achivemet Jumbo No Gymnastic Skill
                        {
                            achivement_name = "achievement_jumbo_no_gymnastic_skil";
                        }
                        break;
                    }
                }
                // Cleared so the next tier needs its score reached again.
                is_No_Gymnastic_Score = false;
                PlayerPrefsX.SetBool("is_No_Gymnastic_Score", is_No_Gymnastic_Score);
                PlayerPrefsX.SetIntArray("Achiv_11", Achiv_11);
                ReportAchievementUnlock(typeobjective, achivement_name);
                ObjectiveHandler();
                break;
            case TypeObjective.Run_Straight:
                for (int i = 0; i < Achiv_12.Length; i++)
                {
                    if (Achiv_12[i] == 0)
                    {
                        Achiv_12[i] = 1;
                        if (i == 0)//Achivemet Baby Straight Ahead
                        {
                            achivement_name = "achievement_baby_straight_ahead";
                        }
                        else if (i == 1)//Achivemet Mega Straight Ahead
                        {
                            achivement_name = "achievement_mega_straight_ahead";
                        }
                        else if (i == 2)//Achivemet Jumbo Straight Ahead
                        {
                            achivement_name = "achievement_jumbo_straight_ahead";
                        }
                        break;
                    }
                }
                // Cleared so the next tier needs a new qualifying distance, unless the counter
                // already meets it when the rerun below checks.
                is_OneRun_SingleLane_Distance = false;
                PlayerPrefsX.SetBool("is_OneRun_SingleLane_Distance", is_OneRun_SingleLane_Distance);
                PlayerPrefsX.SetIntArray("Achiv_12", Achiv_12);
                ReportAchievementUnlock(typeobjective, achivement_name);
                ObjectiveHandler();
                break;
            case TypeObjective.Pickup_Heart:
                for (int i = 0; i < Achiv_13.Length; i++)
                {
                    if (Achiv_13[i] == 0)
                    {
                        Achiv_13[i] = 1;
                        if (i == 0)//Achivemet Baby Heart Lover
                        {
                            achivement_name = "achievement_baby_heart_lover";
                        }
                        else if (i == 1)//Achivemet Mega Heart Lover
                        {
                            achivement_name = "achievement_mega_heart_lover";
                        }
                        else if (i == 2)//Achivemet Jumbo Heart Lover
                        {
                            achivement_name = "achievement_jumbo_heart_lover";
                        }
                        break;
                    }
                }
                // Cleared like the other run goals. The heart counter is not touched, so a count
                // that is still high can satisfy the next tier at once.
                is_OneRun_HeartPower = false;
                PlayerPrefsX.SetBool("is_OneRun_HeartPower", is_OneRun_HeartPower);
                PlayerPrefsX.SetIntArray("Achiv_13", Achiv_13);
                ReportAchievementUnlock(typeobjective, achivement_name);
                ObjectiveHandler();
                break;
            case TypeObjective.Collect_Coins:
                for (int i = 0; i < Achiv_14.Length; i++)
                {
                    if (Achiv_14[i] == 0)
                    {
                        Achiv_14[i] = 1;
                        if (i == 0)//Achivemet Baby Richi Rich
                        {
                            achivement_name = "achievement_baby_richi_rich";
                        }
                        else if (i == 1)//Achivemet Mega Richi Rich
                        {
                            achivement_name = "achievement_mega_richi_rich";
                        }
                        else if (i == 2)//Achivemet Jumbo Richi Rich
                        {
                            achivement_name = "achievement_jumbo_richi_rich";
                        }
                        break;
                    }
                }
                // Cleared so the next coin tier is judged on its own. The rerun below can set it
                // again if the counter already meets the new target.
                is_OneRun_Coin = false;
                PlayerPrefsX.SetBool("is_OneRun_Coin", is_OneRun_Coin);
                PlayerPrefsX.SetIntArray("Achiv_14", Achiv_14);
                ReportAchievementUnlock(typeobjective, achivement_name);
                ObjectiveHandler();
                break;
            case TypeObjective.Use_Hover_Machine:
                for (int i = 0; i < Achiv_15.Length; i++)
                {
                    if (Achiv_15[i] == 0)
                    {
                        Achiv_15[i] = 1;
                        if (i == 0)//Achivemet Little_hover machine
                        {
                            achivement_name = "achievement_little_hover_machine";
                        }
                        else if (i == 1)//Achivemet Midi_hover machine
                        {
                            achivement_name = "achievement_midi_hover_machine";
                        }
                        else if (i == 2)//Achivemet Super_hover machine
                        {
                            achivement_name = "achievement_super_hover_machine";
                        }
                        break;
                    }
                }
                // No unlock call, since the hover goal is sent as incremental steps.
                PlayerPrefsX.SetIntArray("Achiv_15", Achiv_15);
                ObjectiveHandler();
                break;
        }
        // The goals whose gold tier is claimed, read again so the entry counting them sees this
        // claim while the screen stays open.
        for (int i = 0; i < Achievements_Array.Length; i++)
        {
            // The array saved in the switch above is read back here. This happens after that
            // case's ObjectiveHandler rerun, so a Complete_Achivement entry claiming its own tier
            // sees the new count only on the next frame.
            int[] tiers = PlayerPrefsX.GetIntArray("Achiv_" + (i + 1).ToString());
            // Assigns 0 or 1, so a slot always mirrors the gold state instead of only ever being
            // raised.
            Achievements_Array[i] = tiers[tiers.Length - 1];
        }
        // Lets the rest of the GUI react to the new key total and tier state.
        guimanager.NotifyUpdate();
    }
    /// <summary>
    /// Counts goals with a claimed gold tier, from 0 to 15. Only Achievements_Array is read; it is
    /// filled in OnEnable and after each claim.
    /// </summary>
    void Check_Complete_Achievements()
    {
        // Reset before counting, because this runs on every frame and would otherwise add up
        // across frames.
        CompletedAchievements = 0;
        for (int i = 0; i < Achievements_Array.Length; i++)
        {
            if (Achievements_Array[i] == 1)
            {
                CompletedAchievements++;
            }
        }
    }
    /// <summary>
    /// Zeroes the per-run counters. Reached targets are still kept through the saved is_ flags.
    /// </summary>
    public static void Reset()
    {
        // Static, so the running game can call it without a reference to any entry. Only the
        // counters listed here are zeroed.
        OneRun_DoubleJump_MiddleLane = 0;
        OneRun_MissionComplete = 0;
        OneRun_HeartPower = 0;
        OneRun_SingleLane_Distance = 0;
        OneRun_Coin = 0;
    }
    /// <summary>
    /// isReporting is true while a report coroutine is running, so the per-frame calls from
    /// ObjectiveHandler do not start one coroutine per frame.
    /// </summary>
    bool is_login, isReporting;
    /// <summary>
    /// Starts an incremental report only when there is new progress and no report is already
    /// running.
    /// </summary>
    void ReportIncrementalProgress(string achivement_name, int diff)
    {
        // isReporting belongs to each entry, so different goals can report at the same time. A
        // diff of 0 or less, meaning no new progress or a baseline ahead of the live count, sends
        // nothing.
        if (diff >= 1 && !isReporting)
        {
            // When the player is not signed in, the coroutine ends before its first yield, inside
            // this call. A later frame with the same diff will try again.
            StartCoroutine(SendProgressWhenOnline(achivement_name, diff));
        }
    }
    /// <summary>
    /// Calls into the Android activity through its static ctx field. This works only in an Android
    /// build where that activity class exists.
    /// </summary>
    void ReportAchievementUnlock(TypeObjective t, string achivement_name)
    {
        // The using blocks dispose the Java class and object references as soon as the call
        // returns.
        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            // Reads the activity instance held in the static field ctx of that class.
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {

                // Sends only the achievement name. The type argument is passed in but not used
                // here.
                activity.Call("CallUnlockAchievements", achivement_name);
            }
        }
    }
    /// <summary>
    /// Sends progress only when the player is signed in and a test request succeeds. The baseline
    /// is advanced only after the call, so the same progress is not counted twice.
    /// </summary>
    IEnumerator SendProgressWhenOnline(string achivement_name, int diff)
    {
        // Set before any waiting, so frames that run during the request start no second coroutine.
        isReporting = true;
        using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
            {

                // Asks the activity whether the player is signed in. The answer is kept in a field
                // but used only in this call.
                is_login = activity.Call<bool>("isLogin");
            }
        }
        // Used only as a network check; the response body is never read.
        WWW www = new WWW("https://google.com");
        if (is_login)
        {
            // Waits for the web request to finish, which can take several frames. isReporting
            // stays true meanwhile, so ObjectiveHandler starts no second report.
            yield return www;
            // On a request error nothing is sent and the baseline stays, so the same progress is
            // offered again.
            if (www.error != null)
            {
                // Cleared before leaving, so a later frame can try again.
                isReporting = false;
                yield break;
            }
            using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("ctx"))
                {

                    // Sends diff as the step count. It is the difference computed on the frame the
                    // coroutine started, so progress made during the request goes in a later
                    // report.
                    activity.Call("CallUnlockIncrementalAchievements", achivement_name, diff);
                }
            }
            // Cleared only after the call, and the baseline below is raised in the same frame, so
            // no frame can start a report with the old baseline.
            isReporting = false;
            // Raises the baseline by what was sent, for example from 12 to 15 after sending 3. It
            // is saved so a restart does not send the same steps again.
            if (typeobjective == TypeObjective.Complete_Mission)
            {
                int_Complete_Mission = int_Complete_Mission + diff;
                PlayerPrefs.SetInt("int_Complete_Mission", int_Complete_Mission);
            }
            else if (typeobjective == TypeObjective.Pickup_PowerUps)
            {
                int_Pickup_PowerUps = int_Pickup_PowerUps + diff;
                PlayerPrefs.SetInt("int_Pickup_PowerUps", int_Pickup_PowerUps);
            }
            else if (typeobjective == TypeObjective.Collect_Face)
            {
                int_Collect_Face = int_Collect_Face + diff;
                PlayerPrefs.SetInt("int_Collect_Face", int_Collect_Face);
            }
            else if (typeobjective == TypeObjective.Use_Hover_Machine)
            {
                int_Use_Hover_Machine = int_Use_Hover_Machine + diff;
                PlayerPrefs.SetInt("int_Use_Hover_Machine", int_Use_Hover_Machine);
            }
        }
        else
        {
            // Not signed in: the guard is released and the baseline is unchanged, so the same
            // difference is offered again later.
            isReporting = false;
        }
    }
}
