/*
 * Drives the game through Session commands (clicks on named buttons, swipes, taps, keys, waits and
 * native messages) and checks the scene, static game state and saved prefs after each step.
 * Launch.Home, Launch.GamePlay and Launch.Saved start a session at a chosen point, the last with
 * key and value pairs seeded into the prefs. Press, Text, Active and WaitFor wrap the commands and
 * lookups the tests share. Tests that span a restart give two Sessions one temporary prefs file,
 * quit the first before opening the second, and delete the file in finally. Statics such as
 * GUIManager and Achivements.instance are read only after the test's own session has started.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using com.games.apps.main;
using Xunit;

// The menus, the tutorial, the progression and the settings through the scene the start builds,
// then the GUI rules they rest on.
public class MenuTests
{
    // A button of the home page or a panel: pressed, and its action run once the press has played.
    static void Press(Session s, string button)
    {
        // The click goes to the Btn_Pressed handler rather than the action; the panel or level it
        // opens appears only once the 0.3 s wait has passed, as the home buttons test checks
        // between the two commands.
        s.Do("click " + button + " Btn_Pressed");
        s.Do("wait 0.3");
    }

    static string Text(string path)
    {
        // A path Find can't resolve gives null, and GetComponent on it throws
        // NullReferenceException, so a missing label fails the test here rather than comparing as
        // empty text.
        return GameObject.Find(path).GetComponent<Text>().text;
    }

    static bool Active(string path)
    {
        // True when Find resolves the path; the tests read false as a panel that is hidden, closed
        // or removed by a scene load.
        return GameObject.Find(path) != null;
    }

    static void WaitFor(Session s, Func<bool> done)
    {
        // Polls in 0.1 s steps for at most 300 steps, 30 s of game time, and gives up silently;
        // the assertion after each call is what fails when done never turns true.
        for (int i = 0; i < 300 && !done(); i++) s.Do("wait 0.1");
    }

    [Fact]
    public void TheFirstRunWaitsAtEachStepForItsGestureAndTheDoubleTapEndsTheTutorial()
    {
        Session s = Launch.Home();
        s.Do("click GUI_Player Play_Btn");
        // Steps and gestures pair by index: TurnLeft_TurnRight takes one swipe left, DoubleJump
        // takes a swipe up plus the second one sent below, and DoubleTap takes two taps.
        string[] steps = { "TurnLeft", "TurnRight", "TurnLeft_TurnRight", "Jump", "Slide", "DoubleJump", "DoubleTap" };
        string[] gestures = { "swipe left", "swipe right", "swipe left", "swipe up", "swipe down", "swipe up", "tap 2" };
        for (int i = 0; i < steps.Length; i++)
        {
            // Each step starts only when the checkpoint flag is up; str_tuto then names the step
            // the run is held at.
            WaitFor(s, () => GUIManager.istuto_checkpoint);
            Assert.Equal(steps[i], GUIManager.str_tuto);
            // The runner's z is taken before a 1 s wait: unchanged after it shows the run is held,
            // and greater after the gesture shows it was released.
            float z = Controller.instance.transform.position.z;
            s.Do("wait 1");
            Assert.Equal(z, Controller.instance.transform.position.z); // held
            Assert.True(Active("GUI_Player/Hand")); // the hand shows the step's gesture
            if (i == 5)
            {
                // The hand's tween steps on through HandAnimation.FinishTest: the second swipe
                // ends 0.5 above end_pos.
                Transform hand = GameObject.Find("GUI_Player/Hand").transform;
                // The poll waits until y passes end_pos.y + 0.49; the assertion, rounded to two
                // decimals, then pins it at end_pos.y + 0.5.
                WaitFor(s, () => hand.localPosition.y > Controller.instance.end_pos.y + 0.49f);
                Assert.Equal(Controller.instance.end_pos.y + 0.5f, hand.localPosition.y, 2);
            }
            if (i == 6)
            {
                // Two taps, each one step on, then the hand rests 4 s at the start.
                TweenPosition tween = GameObject.Find("GUI_Player/Hand").GetComponent<TweenPosition>();
                // Waiting for the duration to turn 4 and checking it is still 4 one second later
                // shows the hand is resting rather than passing through that value.
                WaitFor(s, () => tween.duration == 4f);
                s.Do("wait 1");
                Assert.Equal(4f, tween.duration);
            }
            s.Do(gestures[i]);
            if (steps[i] == "DoubleJump") s.Do("swipe up"); // the second jump, in the air
            // 0.2 s after the gesture is enough for z to grow past the value held at the
            // checkpoint.
            s.Do("wait 0.2");
            Assert.True(Controller.instance.transform.position.z > z); // released
        }
        // After the seventh gesture str_tuto reads Finish, the saved istutorial flag is false, the
        // last step has left scooter time, and Host.Errors stays empty.
        Assert.Equal("Finish", GUIManager.str_tuto);
        Assert.False(PlayerPrefsX.GetBool("istutorial"));
        Assert.True(Controller.instance.timeScooter > 0); // the hover bike the last step gave
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheFirstLaunchAsksForConsentThenTellsTheStoryAndALaterLaunchGoesStraightHome()
    {
        // A fresh GUID name gives each run its own prefs file with no file on disk yet, so the
        // first Session starts with no consent saved; finally deletes the file even when an
        // assertion fails.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        try
        {
            Session first = new Session(path);
            Assert.True(Active("PrivacyPolicy_Prompt"));
            Assert.False(Active("GUI_Player")); // GamePlay is not loaded yet
            // No level has been loaded before consent is given, so the level name is still empty.
            Assert.Equal("", Application.loadedLevelName);
            first.Do("click Engine Privacy_Accept_Btn");
            Assert.Equal("GamePlay", Application.loadedLevelName);
            Assert.False(Active("PrivacyPolicy_Prompt")); // the load removed the first scene
            Assert.True(Active("Canvas/Story"));
            first.Do("click Story Skip_Btn");
            Assert.True(Active("GUI_Player/HomePage"));
            // The second Session opens the same file, so what the first one recorded decides where
            // it starts: straight in GamePlay, on the home page, with no prompt and no story.
            first.Do("quit");

            new Session(path);
            Assert.Equal("GamePlay", Application.loadedLevelName); // consent kept
            Assert.False(Active("PrivacyPolicy_Prompt"));
            Assert.False(Active("Canvas/Story"));
            Assert.True(Active("GUI_Player/HomePage"));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void TheStoryPagesAdvanceByThemselvesOrByTheirButtonsThenTheHomePageOpens()
    {
        Session s = Launch.GamePlay();
        Assert.True(Active("Story/Page_1"));
        s.Do("click Story Page_1_Btn");
        Assert.True(Active("Story/Page_2"));
        Assert.False(Active("Story/Page_1"));
        s.Do("click Story Page_2_Btn");
        s.Do("wait 4.2"); // page 1's own advance, had it gone on, would show page 2 again
        Assert.False(Active("Story/Page_2"));
        Assert.True(Active("Story/Page_3"));

        // A new session, so page 1's timer runs with no click at all.
        s = Launch.GamePlay();
        s.Do("wait 4.2"); // page 1 fades in over 1.5 s and stays 2.5 s, then page 2 comes
        Assert.True(Active("Story/Page_2"));
        // Nine more seconds carry the story past its remaining pages; the Story canvas is then
        // gone and the home page open.
        s.Do("wait 9");
        Assert.False(Active("Canvas/Story"));
        Assert.True(Active("GUI_Player/HomePage"));
    }

    [Fact]
    public void HomeButtonsOpenTheirPanelsAfterThePressAndBackReturnsHome()
    {
        Session s = Launch.Saved();
        // Clicked directly rather than through Press, so the panel can be checked in between.
        s.Do("click HomePage/Upgrade_Btn Btn_Pressed");
        Assert.False(Active("Shop1/Boost_Panel")); // the press plays first
        s.Do("wait 0.3");
        Assert.True(Active("Shop1/Boost_Panel"));
        Assert.False(Active("GUI_Player/HomePage"));
        // This button is clicked without Btn_Pressed and needs no wait: the store panel replaces
        // the boost panel at once.
        s.Do("click Shop1 Store_Panel_Btn");
        Assert.True(Active("Shop1/Store_Panel"));
        Assert.False(Active("Shop1/Boost_Panel"));
        Press(s, "Shop1/Back_btn");
        Assert.False(Active("Shop1/Store_Panel"));
        Assert.True(Active("GUI_Player/HomePage"));
        // The character button loads the Shop level in place of GamePlay.
        Press(s, "HomePage/Character_Btn");
        Assert.Equal("Shop", Application.loadedLevelName);
        Assert.Contains("no scene Shop1", s.Do("click ActionBtn Shop_Btn")); // not in the build: the Shop stays
        // Play from the Shop comes back to the home page.
        s.Do("click ActionBtn Play_Btn");
        Assert.True(Active("GUI_Player/HomePage"));
    }

    [Fact]
    public void PowerUpsAndAnExtraLifeAreBoughtWithCoins()
    {
        Session s = Launch.Saved();
        GameData.SaveCoin(10000);
        Press(s, "HomePage/Upgrade_Btn");
        // Three buys, each followed by 1.1 s, longer than the one-second count-down that the coin
        // count test times.
        s.Do("click Boost_Panel Headstart_Buy_Btn");
        s.Do("wait 1.1");
        s.Do("click Boost_Panel Multiplier5X_Buy_Btn");
        s.Do("wait 1.1");
        s.Do("click Boost_Panel Heartpurchase_Buy_Btn");
        s.Do("wait 1.1");
        // Headstart 2000, 5X multiplier 3000 and a heart 1500: 10000 - 6500 leaves 3500. The heart
        // adds to the key count, which reads 1.
        Assert.Equal(10000 - 2000 - 3000 - 1500, GameData.LoadCoin());
        Assert.Equal(1, GameData.LoadHeadstart());
        Assert.Equal(1, GameData.Load5XMultiplier());
        Assert.Equal(1, GameData.LoadKey());
        Assert.Equal("1", Text("Boost_Panel/Headstart/Avialable_Power"));
        // The spend mission counts the whole 6500, that is 2000 + 3000 + 1500.
        Assert.Equal(6500, Achivements.instance.Mission_Spend_Coins);
    }

    [Fact]
    public void UpgradesAdd3SecondsForTheirTierPrice()
    {
        Session s = Launch.Saved();
        // 2000 coins pay two first-tier upgrades at 500 each and leave 1000.
        GameData.SaveCoin(2000);
        Press(s, "HomePage/Upgrade_Btn");
        s.Do("click Boost_Panel Headstart_Upgrade_Btn_Click");
        s.Do("wait 1.1");
        // One headstart upgrade brings ItemHeadstart to 6 seconds and its next tier's price to
        // 1000.
        Assert.Equal(6f, PlayerPrefs.GetFloat("ItemHeadstart"));
        Assert.Equal("1000", Text("Boost_Panel/Headstart/Upgrade_Price_Text"));
        Assert.Equal("Hover Machine lasts\nfor 18 Seconds", Text("Boost_Panel/Power_Decs")); // its first tier, seeded
        s.Do("click Boost_Panel Upgrade_Btn_Click"); // the hover bike's first upgrade
        s.Do("wait 1.1");
        // After the bike's upgrade ItemScooter holds 18 and its next price shows 1000, the same
        // tier prices as the headstart.
        Assert.Equal(18f, PlayerPrefs.GetFloat("ItemScooter"));
        Assert.Equal("1000", Text("Boost_Panel/UpgradePrice_Text"));
        Assert.Equal(2000 - 500 - 500, GameData.LoadCoin());
    }

    [Fact]
    public void AHoverBikeIsBoughtIntoTheStockTheRunSpends()
    {
        Session s = Launch.Saved();
        // 2200 - 1500 for the heart - 500 for the bike leaves 200, shown on the panel's coin text
        // too; the bike's price follows from these numbers.
        GameData.SaveCoin(2200);
        Press(s, "HomePage/Upgrade_Btn");
        s.Do("click Boost_Panel Heartpurchase_Buy_Btn"); // spent on the same panel first
        s.Do("wait 1.1");
        s.Do("click Boost_Panel Scooter_Buy_Btn");
        s.Do("wait 1.1");
        // The bought bike goes into the stock LoadFriend reads, and the hover bike purchase
        // mission counts one.
        Assert.Equal(1, GameData.LoadFriend());
        Assert.Equal(200, GameData.LoadCoin());
        Assert.Equal("200", Text("Boost_Panel/Coin_Key_Details/Coin_Text"));
        Assert.Equal(1, Achivements.instance.Mission_HoverBike_Purchase);
    }

    [Fact]
    public void ShortOfCoinsThePromptOpensAndCancelReopensThePanelThatAsked()
    {
        // No coins are seeded, so the headstart buy can't be paid.
        Session s = Launch.Saved();
        Press(s, "HomePage/Upgrade_Btn");
        s.Do("click Boost_Panel Headstart_Buy_Btn");
        // Coin_Purchase_Prompt records which panel asked, PowerupsHandler here, so Cancel can
        // reopen the boost panel; nothing was bought.
        Assert.Equal("PowerupsHandler", GUIManager.Coin_Purchase_Prompt);
        Assert.True(Active("Shop1/Coin_Purchase_Prompt"));
        Assert.False(Active("Shop1/Boost_Panel"));
        s.Do("click Shop1 Cancel_Btn");
        Assert.False(Active("Shop1/Coin_Purchase_Prompt"));
        Assert.True(Active("Shop1/Boost_Panel"));
        Assert.Equal(0, GameData.LoadHeadstart());
    }

    [Fact]
    public void AnUnpaidCoinPackAddsNothing()
    {
        Session s = Launch.Saved();
        GameData.SaveCoin(100);
        Press(s, "HomePage/Upgrade_Btn");
        s.Do("click Shop1 Store_Panel_Btn");
        // With GoogleIAB.paid false the pack purchase does not complete: coins stay at 100 and the
        // "2K" key is never written.
        s.Do("click Store_Panel Pack_2");
        s.Do("wait 1");
        Assert.Equal(100, GameData.LoadCoin());
        Assert.False(PlayerPrefs.HasKey("2K"));
    }

    [Fact]
    public void CoinPacks_APaidPackAddsItsCoinsOnceAndIsNotSoldAgain()
    {
        Session s = Launch.Saved();
        GameData.SaveCoin(100);
        Press(s, "HomePage/Upgrade_Btn");
        s.Do("click Shop1 Store_Panel_Btn");
        // paid is a static flag shared across tests, so it is set only around the clicks and put
        // back to false in finally.
        Prime31.GoogleIAB.paid = true;
        try
        {
            s.Do("click Store_Panel Pack_2");
            s.Do("wait 0.2");
            // 100 + 12000 from the pack gives 12100; the second click adds nothing, since the pack
            // is not sold again.
            Assert.Equal(12100, GameData.LoadCoin());
            s.Do("click Store_Panel Pack_2");
            s.Do("wait 0.2");
            Assert.Equal(12100, GameData.LoadCoin());
        }
        finally
        {
            Prime31.GoogleIAB.paid = false;
        }
    }

    [Fact]
    public void TheCoinCountRunsDownToTheNewTotalInASecond()
    {
        Session s = Launch.Saved();
        // 2500 - 2000 for the headstart is 500; half-way through the one-second count-down the
        // label must sit strictly between the old and new totals, hence the range 501 to 2499.
        GameData.SaveCoin(2500);
        Press(s, "HomePage/Upgrade_Btn");
        s.Do("click Boost_Panel Headstart_Buy_Btn");
        s.Do("wait 0.5");
        int shown = int.Parse(Text("Boost_Panel/Coin_Key_Details/Coin_Text"));
        Assert.InRange(shown, 501, 2499);
        // 0.5 + 0.6 = 1.1 s after the buy the count has reached the total.
        s.Do("wait 0.6");
        Assert.Equal("500", Text("Boost_Panel/Coin_Key_Details/Coin_Text"));
    }

    [Fact]
    public void TheLastTaskOfALevelDoneInARunShowsThePopupAndMovesToTheNextLevel()
    {
        // Level 2: two tasks saved as done, and one jump short of "Jump 20 times".
        Session s = Launch.Saved("Current_TaskLevel", 2, "20", 1, "21", 1, "MissionJump", 19);
        // Task keys are the level number followed by the task index, so "20" and "21" mark level
        // 2's tasks 0 and 1 done and the jump task is the one left.
        Assert.Equal(19, Achivements.instance.MissionJump); // loaded at the start
        s.Do("click GUI_Player Play_Btn");
        s.Do("wait 0.5");
        // One jump takes MissionJump from 19 to 20, which finishes the level's last task and shows
        // the popup under Canvas.
        s.Do("key up");
        Transform popup = GameObject.Find("Canvas/AchivementDone(Clone)").transform;
        Assert.Equal("Jump 20 times\n done.", popup.Find("achivedone/Text").GetComponent<Text>().text);
        // The level moves to 3 in memory and in prefs, the completed mission count becomes 1, and
        // the first mission slot shows level 3's first task at 0 %.
        Assert.Equal(3, GUIManager.Current_TaskLevel);
        Assert.Equal(3, PlayerPrefs.GetInt("Current_TaskLevel"));
        Assert.Equal(1, GameData.LoadMissionComplete());
        Assert.Equal("Pick up 2 sprint powerups", Text("Achivements/achivment_1/Text"));
        Assert.Equal("0 %", Text("Achivements/Percent_Text"));
    }

    [Fact]
    public void SkippingTheThreeTasksWithCoinsCompletesTheLevelASecondLater()
    {
        Session s = Launch.Saved("Coin", 1300);
        Press(s, "HomePage/Achivement_Btn");
        // A localPosition of zero is the missions panel in view; the skip price at level 1 is 400
        // coins.
        Assert.Equal(Vector3.zero, GameObject.Find("Canvas/Achivements").transform.localPosition);
        Assert.Equal("400 coins", Text("Achivements/SkipAmount_Text"));
        foreach (string skip in new[] { "Misson_1_Skip_Btn", "Misson_2_Skip_Btn", "Misson_3_Skip_Btn" })
        {
            s.Do("click Achivements " + skip);
            s.Do("wait 0.5");
            // Half a second after a skip the level is still 1; 0.6 s later the next skip may go,
            // and after the third the level becomes 2.
            Assert.Equal(1, GUIManager.Current_TaskLevel);
            s.Do("wait 0.6");
        }
        Assert.Equal(2, GUIManager.Current_TaskLevel);
        // 1300 - 3 × 400 leaves 100, and level 2's skip costs 600.
        Assert.Equal(100, GameData.LoadCoin());
        Assert.Equal("600 coins", Text("Achivements/SkipAmount_Text"));
    }

    [Fact]
    public void TheRunsMissionCountersAreFoldedIntoTheSavedTotalsWhenItCloses()
    {
        Session s = Launch.Saved("MissionJump", 5);
        s.Do("click GUI_Player Play_Btn");
        s.Do("wait 0.5");
        // Two key presses 1.5 s apart; both count, as the run's jump counter reads 2.
        s.Do("key up");
        s.Do("wait 1.5");
        s.Do("key up");
        Assert.Equal(2, Achivements.instance.Onerun_Mission_Jump);
        // Setting life to 0 ends the run, and closing the Save Me prompt zeroes the run's counter
        // and adds it to the saved total: 5 + 2 = 7.
        GameAttribute.gameAttribute.life = 0; // the last life lost
        s.Do("wait 0.1");
        s.Do("click GUI_Player SaveMe_Close_Btn");
        Assert.Equal(0, Achivements.instance.Onerun_Mission_Jump);
        Assert.Equal(7, GameData.LoadMissionJump());
    }

    [Fact]
    public void AReachedTrophyTierIsClaimedForKeysAndTheHomePageShowsThem()
    {
        Session s = Launch.Saved("MissionComplete", 10, "Key", 2);
        Press(s, "HomePage/Objective_Btn");
        Assert.True(Active("Objective_2/ClaimBtn")); // "Complete 10 Missions", 3 keys
        s.Do("click Objective_2 Claim_Btn");
        // 2 keys saved plus the tier's 3 make 5; Achiv_2's array records the first of its three
        // tiers as claimed.
        Assert.Equal(5, GameData.LoadKey());
        Assert.Equal(new[] { 1, 0, 0 }, PlayerPrefsX.GetIntArray("Achiv_2"));
        Assert.False(Active("Objective_2/ClaimBtn")); // the next tier: 25 missions
        Press(s, "Objectives/Objective_Back_Btn");
        // Back on the home page the key label shows the new 5.
        Assert.Equal("5", Text("HomePage/Key_Text"));
    }

    [Fact]
    public void AOneRunTrophyReachedInARunIsClaimableAfterTheRunCloses()
    {
        Session s = Launch.Saved();
        s.Do("click GUI_Player Play_Btn");
        Objectives.OneRun_HeartPower = 3; // the run's third heart, as Item counts it
        s.Do("wait 0.1");
        GameAttribute.gameAttribute.life = 0;
        s.Do("wait 0.1");
        s.Do("click GUI_Player SaveMe_Close_Btn"); // the run closes: its counters are zeroed
        Press(s, "HomePage/Objective_Btn");
        Assert.True(Active("Objective_12/ClaimBtn")); // "Pick up 3 hearts power while running", 3 keys
        s.Do("click Objective_12 Claim_Btn");
        // No keys were seeded, so 3 is exactly the tier's reward, paid although the run's counter
        // was zeroed when it closed.
        Assert.Equal(3, GameData.LoadKey());
    }

    [Fact]
    public void AWatchedVideoPays50CoinsOnClaim()
    {
        Session s = Launch.Saved("Coin", 120);
        // The Engine message about a filled ad shows the video button; the not-filled one hides it
        // again.
        s.Do("click Engine onAdcolonyAdFilled 1");
        Assert.True(Active("AdCoVideoAdCalling/AdCoButton"));
        s.Do("click AdCoVideoAdCalling onVideoAddCalling");
        Assert.True(Active("AdCoVideoAdCalling/VideoAddCongoPrompt"));
        s.Do("click AdCoVideoAdCalling videoOkyBtn");
        // 120 + 50 = 170, saved and on the home page label.
        Assert.Equal(170, GameData.LoadCoin());
        Assert.Equal("170", Text("HomePage/Coin_Text"));
        s.Do("click AdCoVideoAdCalling videoOkyBtn"); // a second press pays nothing
        Assert.Equal(170, GameData.LoadCoin());
        s.Do("click Engine onAdcolonyAdNotFilled 1");
        Assert.False(Active("AdCoVideoAdCalling/AdCoButton"));
    }

    [Fact]
    public void AnInterstitialIsAskedForAfterTheNativeIntervalOfClosedRuns()
    {
        Session s = Launch.Saved();
        s.Do("wait 1.1"); // the interval (2) is read after a second
        // Calls made during the start are cleared so only those from the two runs count.
        MainPanelActivity.calls.Clear();
        for (int run = 1; run <= 2; run++)
        {
            // Before each of the two runs no interstitial has been asked for; only closing the
            // second brings the call, and the counter goes back to 0.
            Assert.DoesNotContain(MainPanelActivity.calls, c => c.StartsWith("loadInterstital"));
            s.Do("click GUI_Player Play_Btn");
            GameAttribute.gameAttribute.life = 0;
            s.Do("wait 0.1");
            s.Do("click GUI_Player SaveMe_Close_Btn");
        }
        Assert.Contains("loadInterstital False", MainPanelActivity.calls);
        Assert.Equal(0, gamelogic_engine.show_fulladscounter);
    }

    [Fact]
    public void TheBackKeyOnTheHomePageOpensTheExitPrompt()
    {
        Session s = Launch.Saved();
        s.Do("key escape");
        Assert.True(gamelogic_engine.is_show_prompt);
        // gui 1 presses the prompt's first button and returns output that must include the native
        // exit call; the prompt then closes.
        Assert.Contains("native: exit_Activity", s.Do("gui 1")); // its first button: exit
        Assert.False(gamelogic_engine.is_show_prompt);
    }

    [Fact]
    public void SignedOutTheLeaderboardShowsThePlayersOwnRow()
    {
        Session s = Launch.Saved("HighScore", 5600);
        Press(s, "HomePage/Friend_Btn");
        Assert.True(Active("TopRunner/Facebook_Not_Connected_Panel"));
        Assert.False(Active("TopRunner/FaceBook_Panel"));
        // Signed out, the player's own row shows the name Me and the saved high score, 5600.
        Assert.Equal("Me", Text("Facebook_Not_Connected_Panel/Me/Name"));
        Assert.Equal("5600", Text("Facebook_Not_Connected_Panel/Me/Score"));
    }

    [Fact]
    public void Settings_SoundAndMusicSwitchAndStaySwitchedAndTheTutorialCanBeReplayed()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        try
        {
            Session s = Launch.Home(path);
            Press(s, "HomePage/Setting_Btn");
            // Each press flips one setting: sfx goes to 0 and the music source is muted;
            // PlayTutorial sets the tutorial to run again, which the next launch reads.
            Press(s, "Setting_Panel/Setting_SFX_Btn");
            Press(s, "Setting_Panel/Setting_Music_Btn");
            Assert.Equal(0, SoundManager.sfx);
            Assert.True(SoundManager.instance.music.mute);
            Press(s, "Setting_Panel/Setting_PlayTutorial_Btn");
            Press(s, "Setting_Panel/Setting_Back_Btn");
            Assert.True(Active("GUI_Player/HomePage"));
            s.Do("quit");

            // A new Session on the same file reads the switched settings back, and pressing both
            // again restores sfx 1 and unmuted music.
            s = new Session(path);
            Assert.Equal(0, SoundManager.sfx);
            Assert.True(SoundManager.instance.music.mute);
            Assert.True(GUIManager.istutorial);
            Press(s, "HomePage/Setting_Btn");
            Press(s, "Setting_Panel/Setting_SFX_Btn");
            Press(s, "Setting_Panel/Setting_Music_Btn");
            Assert.Equal(1, SoundManager.sfx);
            Assert.False(SoundManager.instance.music.mute);
        }
        finally
        {
            File.Delete(path);
        }
    }

    // The rules under the menus and the progression.

    [Fact]
    public void Missions_Level30IsTheLastAndStaysFinishedAtTheNextLaunch()
    {
        // Launch.Prefs writes the pairs to a file and returns its path; keys "301" and "302" are
        // level 30's tasks 1 and 2, done, and the seeded 6200 coins equal the skip price shown.
        string path = Launch.Prefs("Current_TaskLevel", 30, "301", 1, "302", 1, "Coin", 6200);
        try
        {
            Session s = new Session(path);
            Press(s, "HomePage/Achivement_Btn");
            Assert.Equal("6200 coins", Text("Achivements/SkipAmount_Text"));
            // Misson_1 skips task 0, the one left, as Misson_2 skips task 1 in the later test that
            // writes key "11".
            s.Do("click Achivements Misson_1_Skip_Btn");
            s.Do("wait 2.5");
            // Level 30 is not followed by a 31: the level stays 30 and the finished view shows.
            Assert.Equal(30, GUIManager.Current_TaskLevel);
            Assert.True(Active("Achivements/AchivementsFinish"));
            Assert.Equal(1, GameData.LoadMissionComplete());
            s.Do("quit");

            s = new Session(path);
            Press(s, "HomePage/Achivement_Btn");
            Assert.True(Active("Achivements/AchivementsFinish"));
            Assert.Equal(30, GUIManager.Current_TaskLevel);
            Assert.Equal(1, GameData.LoadMissionComplete()); // not counted again
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void Missions_ALaterLevelsSavedTaskIsNotDoneAgainInARun()
    {
        // Level 2: "Collect 200 coins in one run" saved as done.
        Session s = Launch.Saved("Current_TaskLevel", 2, "20", 1);
        s.Do("click GUI_Player Play_Btn");
        s.Do("wait 0.5");
        Achivements.instance.Onerun_Mission_Coin = 200; // the run's 200th coin, as Item counts it
        s.Do("wait 0.1");
        // Key "20" already marks this task done, so reaching 200 coins shows no popup.
        Assert.Null(GameObject.Find("Canvas/AchivementDone(Clone)"));
    }

    [Fact]
    public void Missions_EachTaskCountsItsOwnCounter()
    {
        // Level, task, its target, the counter it reads, and a like counter it must not read.
        foreach ((int level, int task, int target, string own, string other) in new[] {
            (8, 1, 1, "Mission_Hoverbike_Use_withoutcrashing", "Mission_Hoverbike_use"),
            (10, 0, 4000, "Mission_Score_Without_Coins", "Mission_Coin_without_Magnet"),
            (15, 0, 4, "Mission_Jump_Train", "MissionJump") })
        {
            // The task key is the level followed by the task, e.g. level 8 task 1 gives "81" and
            // level 10 task 0 gives "100".
            string key = level + "" + task;
            // Each launch is fresh: one with only the look-alike counter at the target leaves the
            // key 0, one with the task's own counter sets it to 1.
            Launch.Saved("Current_TaskLevel", level, other, target).Do("wait 0.1");
            Assert.Equal(0, PlayerPrefs.GetInt(key));
            Launch.Saved("Current_TaskLevel", level, own, target).Do("wait 0.1");
            Assert.Equal(1, PlayerPrefs.GetInt(key));
        }
    }

    [Fact]
    public void Trophies_TheLastGoalsGoldIsClaimableOnceEveryOtherGoldIs()
    {
        // Fifteen key and value pairs, Achiv_1 to Achiv_15, each with its three tiers claimed
        // except Achiv_4, whose last tier is open.
        object[] saved = new object[30];
        for (int i = 0; i < 15; i++)
        {
            saved[2 * i] = "Achiv_" + (i + 1);
            saved[2 * i + 1] = i == 3 ? new[] { 1, 1, 0 } : new[] { 1, 1, 1 }; // "Complete All Achivments" left
        }
        Session s = Launch.Saved(saved);
        Press(s, "HomePage/Objective_Btn");
        Assert.True(Active("Objective_4/ClaimBtn"));
    }

    [Fact]
    public void Missions_ASkipShortOfCoinsOpensThePromptCancelReopensTheMissionsAndCoinsWonSinceCount()
    {
        Session s = Launch.Saved("Coin", 350);
        Press(s, "HomePage/Achivement_Btn");
        s.Do("click Achivements Misson_2_Skip_Btn");
        // The prompt records Achivements as the asker; while it shows, the missions panel is moved
        // off zero, and Cancel brings it back with the home page still closed.
        Assert.Equal("Achivements", GUIManager.Coin_Purchase_Prompt);
        Assert.True(Active("Shop1/Coin_Purchase_Prompt"));
        Assert.NotEqual(Vector3.zero, GameObject.Find("Canvas/Achivements").transform.localPosition);
        s.Do("click Shop1 Cancel_Btn");
        Assert.False(Active("Shop1/Coin_Purchase_Prompt"));
        Assert.Equal(Vector3.zero, GameObject.Find("Canvas/Achivements").transform.localPosition);
        Assert.False(Active("GUI_Player/HomePage"));

        // Coins won since (a video's 50) count when the missions are opened again.
        s.Do("click Achivements Back_Btn");
        s.Do("click AdCoVideoAdCalling onVideoAddCalling");
        // videoOkyBtn1 pays the video's 50: 350 + 50 = 400, exactly the level 1 skip, which leaves
        // 0 coins and writes key "11", level 1's task 1.
        s.Do("click AdCoVideoAdCalling videoOkyBtn1");
        Press(s, "HomePage/Achivement_Btn");
        s.Do("click Achivements Misson_2_Skip_Btn");
        s.Do("wait 1.1");
        Assert.Equal(0, GameData.LoadCoin());
        Assert.Equal(1, PlayerPrefs.GetInt("11"));
    }

    [Fact]
    public void Leaderboard_SignedInTheFriendsAreListedHighestFirstWithThePlayersRowInGreen()
    {
        Session s = Launch.Saved("HighScore", 900);
        // Each score entry has four ##-separated fields, the second the score and the third the
        // name, with entries separated by spaces; the friends list names Ann, the player.
        s.Do("native getScoreArray 1##300##Dan##http://d 2##700##Ann##http://a 3##800##Fay##http://f");
        s.Do("native getFriendsArray Ann"); // the player first
        s.Do("click Engine loggedIn ok");
        s.Do("click Engine setResult 1");
        s.Do("click Engine ScoreDetails 1");
        s.Do("click TopRunner Facebook_Btn");
        Transform list = GameObject.Find("TopRunner/FaceBook_Panel").transform;
        // Rows come as Fay, Ann, Dan, the order of the posted scores 800, 700, 300; Ann's row
        // shows 900, the saved high score, which is above her posted 700.
        string[] names = { "Fay", "Ann", "Dan" }, scores = { "800", "900", "300" };
        int n = 0;
        foreach (Transform row in list)
        {
            // Only cloned rows are compared; the panel's other children are skipped.
            if (row.name != "Row(Clone)") continue;
            FacebookScoreList r = row.GetComponent<FacebookScoreList>();
            Assert.Equal(names[n], r.Name.GetComponent<Text>().text);
            Assert.Equal(scores[n], r.Score.GetComponent<Text>().text); // the player's: the higher of saved and posted
            Assert.Equal(names[n] == "Ann" ? Color.green : Color.white, r.Name.GetComponent<Text>().color);
            n++;
        }
        Assert.Equal(3, n);
        // Logging out clears al_login and returns to the home page.
        s.Do("click Engine loggedOut ok");
        Assert.False(gamelogic_engine.al_login);
        Assert.True(Active("GUI_Player/HomePage"));
    }
}
