using UnityEngine;
using com.games.apps.main;
using Xunit;

// Rules of the run, the tutorial and the trophy reports, each through the scene the start builds:
// a power's countdown, side hits, the arrow keys, the hover bike's start effect, a report retried.
public class RuleTests
{
    // A run started by a player past the consent, with the tutorial on or off and a hover bike.
    static Session Run(bool tutorial)
    {
        Session s = Launch.Saved("GetFriend", 1, "istutorial", tutorial ? 1 : 0);
        // The pickups laid ahead would start powers of their own.
        foreach (Item item in UnityEngine.Object.FindObjectsOfType<Item>()) item.gameObject.SetActive(false);
        s.Do("click GUI_Player Play_Btn");
        s.Do("wait 1.5");
        return s;
    }

    static Controller Me { get { return Controller.instance; } }

    [Fact]
    public void AMagnetCountsDownOverFramesHoldsWhilePausedAndEnds()
    {
        Session s = Run(false);
        Me.Magnet(1f);
        s.Do("wait 0.5");
        Assert.True(Me.magnet.activeSelf);
        s.Do("click GUI_Player Pause_Btn");
        s.Do("wait 2");
        Assert.True(Me.magnet.activeSelf);
        s.Do("click GUI_Player Resume_Btn");
        s.Do("wait 0.6");
        Assert.False(Me.magnet.activeSelf);
    }

    [Fact]
    public void ASecondSideHitWithin3sCostsTheLifeAndOneAfterThemDoesNot()
    {
        Session s = Run(false);
        // A solid wall between the middle and left lanes, along the next stretch.
        GameObject wall = new GameObject("Wall");
        wall.transform.position = new Vector3(-1f, 1f, Me.transform.position.z + 30f);
        wall.AddComponent<BoxCollider>().size = new Vector3(0.2f, 2f, 60f);
        s.Do("key left");
        s.Do("wait 1.2");
        Assert.Equal(1f, GameAttribute.gameAttribute.life);
        Assert.Equal(Controller.Position.Middle, Me.positionStand);
        s.Do("wait 2");
        s.Do("key left");
        s.Do("wait 1.2");
        Assert.Equal(1f, GameAttribute.gameAttribute.life);
        s.Do("key left");
        s.Do("wait 0.5");
        Assert.Equal(0f, GameAttribute.gameAttribute.life);
    }

    [Fact]
    public void ArrowKeysChangeLaneAndClearTheTutorialsCheckpoints()
    {
        Session s = Run(true);
        while (!GUIManager.istuto_checkpoint) s.Do("wait 0.1");
        Assert.Equal("TurnLeft", GUIManager.str_tuto);
        s.Do("key left");
        s.Do("wait 0.6");
        Assert.False(GUIManager.istuto_checkpoint);
        Assert.Equal(-2f, Me.transform.position.x, 2);
        while (!GUIManager.istuto_checkpoint) s.Do("wait 0.1");
        Assert.Equal("TurnRight", GUIManager.str_tuto);
        s.Do("key right");
        s.Do("wait 0.6");
        Assert.False(GUIManager.istuto_checkpoint);
        Assert.Equal(0f, Me.transform.position.x, 2);
    }

    [Fact]
    public void AFinishedHoverBikeStartEffectIsRemoved()
    {
        Session s = Run(false);
        s.Do("tap 2");
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<CFX_AutoDestructShuriken>());
        s.Do("wait 4");
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<CFX_AutoDestructShuriken>());
    }

    [Fact]
    public void ATrophyReportNotSentWhileSignedOutIsTriedAgainLater()
    {
        // Two missions completed since the last report sent.
        Session s = Launch.Saved("MissionComplete", 2, "int_Complete_Mission", 0);
        s.Do("click GUI_Player Objective");
        MainPanelActivity.calls.Clear();
        s.Do("wait 0.5");
        int tries = MainPanelActivity.calls.FindAll(c => c == "isLogin").Count;
        s.Do("wait 0.5");
        Assert.True(MainPanelActivity.calls.FindAll(c => c == "isLogin").Count > tries);
    }
}
