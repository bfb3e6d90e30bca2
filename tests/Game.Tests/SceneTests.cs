using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using com.games.apps.main;
using Xunit;

// The scene the start builds, and what rests on it alone: native life requests, saved progress,
// the menu characters, the small utilities and the demo scripts on their own objects.
public class SceneTests
{
    [Fact]
    public void LifeRequestsAreDeletedOnceAndTheSentLivesStopAt20()
    {
        Session s = new Session();
        gamelogic_engine engine = GameObject.Find("Engine").GetComponent<gamelogic_engine>();
        MainPanelActivity.calls.Clear();
        for (int i = 1; i <= 22; i++)
        {
            engine.unique_id = "req" + i;
            s.Do("click Engine gameRequest 1");
        }
        engine.unique_id = "req5"; // the same request reported again
        s.Do("click Engine gameRequest 1");
        Assert.Equal(22, MainPanelActivity.calls.FindAll(c => c.StartsWith("deleteRequest")).Count);
        Assert.Equal(20, PlayerPrefs.GetInt("Achieve_send_life"));

        s.Do("click Engine requestDeleted abc");
        s.Do("click Engine requestDeleted null");
        Assert.Equal(new[] { "abc" }, engine.mail_delete_list.ToArray());
        s.Do("click Engine gameInvite 3");
        s.Do("click Engine gameInvite 2");
        Assert.Equal(5, PlayerPrefs.GetInt("total_friend_request"));

        // Requests read from the activity are sorted by their type; another type is dropped.
        s.Do("native getRequestArray 1##Ann##r1##requesting for life 2##Bob##r2##Accepting Life request 3##Cy##r3##hello");
        s.Do("click Engine requestDetails 1");
        Assert.Equal(new[] { "Ann" }, engine.mail_request_FriendsNameArray.ToArray());
        Assert.Equal(new[] { "r2" }, engine.mail_receive_unique_id.ToArray());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ProgressSavedAtQuitIsThereAtTheNextLaunch()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        try
        {
            Session first = new Session(path);
            Assert.Contains("Privacy Policy", first.Do("show"));
            Assert.Equal(0, GameData.LoadHighScore()); // never saved: 0
            first.Do("click Engine Privacy_Accept_Btn");
            GameData.SaveHighScore(5600);
            GameData.SaveGetFriend(2);
            GameData.SavePlayerOutfit(1, 2, 3);
            GameData.SaveSelectedOutfit(new[] { 0, 2, 1 });
            // A head start upgrade: 500 coins for 3 more seconds, kept as a float.
            GameData.SaveCoin(600);
            first.Do("click Story Skip_Btn");
            first.Do("click HomePage/Upgrade_Btn Btn_Pressed");
            first.Do("wait 0.5");
            first.Do("click Boost_Panel Headstart_Upgrade_Btn_Click");
            first.Do("wait 1");
            first.Do("quit");

            Session next = new Session(path);
            Assert.DoesNotContain("Privacy Policy", next.Do("show")); // consent kept
            Assert.Equal(5600, GameData.LoadHighScore());
            Assert.Equal(2, GameData.LoadFriend());
            Assert.Equal(1, GameData.LoadPlayerOutfit(2, 3));
            Assert.Equal(0, GameData.LoadPlayerOutfit(3, 2));
            Assert.Equal(new[] { 0, 2, 1 }, GameData.LoadSelectedOutfit());
            Assert.Equal(100, GameData.LoadCoin());
            // The shop compares durations exactly: 6 s read back is the second tier, priced 1000.
            next.Do("click Story Skip_Btn");
            next.Do("click HomePage/Upgrade_Btn Btn_Pressed");
            next.Do("wait 0.5");
            Assert.Equal("1000", GameObject.Find("Boost_Panel/Headstart/Upgrade_Price_Text").GetComponent<Text>().text);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void CharacterSelectTitleEffectMenuGirlAndHighScoreRunner()
    {
        Session s = Launch.GamePlay();
        // High-score runner: the jump, then the run once the jump passes 95%.
        Animation high = GameObject.Find("HighScore").GetComponent<Animation>();
        s.Do("wait 0.9");
        Assert.True(high.IsPlaying("jump"));
        s.Do("wait 0.1");
        Assert.True(high.IsPlaying("run"));

        // Title effect: 2 up and 5 ahead of the camera, gone after 3 s.
        Transform cam = GameObject.Find("Camera").transform;
        s.Do("click Logo particle");
        Assert.Equal(new Vector3(0f, 2f, 5f), cam.Find("TitleEffect(Clone)").localPosition);
        s.Do("wait 3");
        Assert.Null(cam.Find("TitleEffect(Clone)"));

        // Menu girl: magic after 1.5 s, run 1.5 s later.
        Animation girl = GameObject.Find("MagicGirl").GetComponent<Animation>();
        s.Do("click MagicGirl MagicAnimation");
        s.Do("wait 1.5");
        Assert.True(girl.IsPlaying("magic"));
        s.Do("wait 1.5");
        Assert.True(girl.IsPlaying("run"));

        // In the Shop, character 2: its clip plays and its flame sits under the camera where the script puts it.
        s.Do("click Story Skip_Btn");
        s.Do("click HomePage/Character_Btn Btn_Pressed");
        s.Do("wait 0.3");
        s.Do("click CharacterSelect AnimationSwitch_Char_2");
        Assert.True(GameObject.Find("CharacterSelect").GetComponent<Animation>().IsPlaying("Char_Anim_2"));
        Assert.Same(GameObject.Find("Camera").transform, GameController.instance.Flame_2.transform.parent);
        Assert.Equal(new Vector3(1.51f, -0.55f, 11.89f), GameController.instance.Flame_2.transform.localPosition);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ScrollingTextureLetterSpacingAndFrameRate()
    {
        Session s = Launch.GamePlay();
        Assert.Equal(60, Application.targetFrameRate);
        s.Do("wait 3.9"); // 4 s since the game started
        Assert.Equal(2f, GameObject.Find("Road").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
        s.Do("click Story Skip_Btn");

        // The shop's coin counter: spacing 10 at font size 40 moves each letter 4 further than
        // the 20-wide cell before it.
        GameData.SaveCoin(1500);
        s.Do("click HomePage/Upgrade_Btn Btn_Pressed");
        s.Do("wait 0.5");
        Text coins = GameObject.Find("Boost_Panel/Coin_Key_Details/Coin_Text").GetComponent<Text>();
        Assert.Equal("1500", coins.text);
        Assert.Equal(24f, coins.vertices[4].position.x);
        Assert.Equal(72f, coins.vertices[12].position.x);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void EffectsRemoveThemselvesAndTheSkateboardPoseIsReappliedAfter02s()
    {
        Session s = Launch.GamePlay();
        Controller player = Controller.instance;
        GameObject end = (GameObject)UnityEngine.Object.Instantiate(player.HoverMachineEnd_Particle, Vector3.zero, Quaternion.identity);
        GameObject blast = (GameObject)UnityEngine.Object.Instantiate(player.HoverMachineBlast_Particle, Vector3.zero, Quaternion.identity);
        s.Do("wait 1.9");
        Assert.True(end);
        s.Do("wait 0.2");
        Assert.False(end);  // DestroyEffect, 2 s
        Assert.True(blast);
        s.Do("wait 3");
        Assert.False(blast); // destroyThisTimed, 5 s by default

        Transform board = GameObject.FindGameObjectWithTag("Skateboard1").transform;
        board.localPosition = new Vector3(0.3f, 0.2f, 0f);
        s.Do("click Player/Skateboard1 SkateboardReset");
        Assert.Equal(Vector3.zero, board.localPosition);
        board.localPosition = new Vector3(0.3f, 0.2f, 0f); // moved again within 0.2 s
        s.Do("wait 0.2");
        Assert.Equal(Vector3.zero, board.localPosition);

        // A track section latches once the runner reaches its end, and is laid again ahead of
        // the other three (30 units each) with its two buildings back from the pool.
        ColliderSpawnCheck first = UnityEngine.Object.FindObjectsOfType<ColliderSpawnCheck>()[0];
        float far = first.transform.position.z;
        player.transform.position = new Vector3(0f, 0.05f, far);
        s.Do("wait 0.1");
        Assert.Equal(far + 120f, first.transform.position.z);
        Assert.False(first.isCollision);
        int buildings = 0;
        foreach (Transform child in first.transform) if (child.GetComponent<Building>() != null) buildings++;
        Assert.Equal(2, buildings);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheDemosDragTheCubeToggleAndJumpThePlayersAndLoadGamePlay()
    {
        Session s = new Session();
        s.Do("load Demo");
        Transform cube = GameObject.Find("Cube").transform;
        s.Do("swipe right"); // the pointer moves (100, 5) px in one frame
        Assert.Equal(new Vector2(100f, 5f).magnitude, cube.position.x, 3);

        Animation clips = GameObject.Find("Player_Temp").GetComponent<Animation>();
        s.Do("click PlayerTemp Btn");
        Assert.True(clips.IsPlaying("Scooter Run"));
        Assert.False(GameObject.Find("Player_Temp/Hoverboard"));
        s.Do("click PlayerTemp Btn");
        Assert.True(clips.IsPlaying("Winning"));

        Animation rider = GameObject.Find("Palyer_6").GetComponent<Animation>();
        s.Do("click Palyer_6 Click_Btn");
        Assert.True(rider.IsPlaying("ScooterJump"));
        s.Do("wait 1");
        Assert.True(rider.IsPlaying("ScooterRun")); // the run again once the jump is 95% through

        s.Do("gui 1"); // DragExample's button: level 1 of the build
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }
}
