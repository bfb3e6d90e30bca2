using UnityEngine;
using System;
using Xunit;
using Xunit.Abstractions;
public class Explore
{
    readonly ITestOutputHelper log;
    public Explore(ITestOutputHelper log) { this.log = log; }
    [Fact]
    public void B1x()
    {
        Session first = new Session("/tmp/gui/none.prefs");
        log.WriteLine(first.Do("show"));
        log.WriteLine("story " + (GameObject.Find("Canvas/Story") != null) + " " + (GameObject.Find("Story") != null));
        log.WriteLine(first.Do("click Engine Privacy_Accept_Btn"));
        log.WriteLine(first.Do("show"));
        foreach (var e in Host.Errors) log.WriteLine(e.ToString());
    }
    [Fact]
    public void B12x()
    {
        var m = typeof(MenuTests).GetMethod("Home", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        Session s = (Session)m.Invoke(null, new object[] { new object[] { "MissionJump", 5 } });
        log.WriteLine(s.Do("click GUI_Player Play_Btn"));
        log.WriteLine(s.Do("key up"));
        for (int i = 0; i < 8; i++) log.WriteLine(s.Do("wait 0.2"));
        log.WriteLine(s.Do("key up"));
        log.WriteLine(s.Do("wait 0.2"));
        log.WriteLine("jumps " + Achivements.instanc.Onerun_Mission_Jump);
    }
}
