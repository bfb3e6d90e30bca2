using UnityEngine;
using System.IO;
using System.Reflection;
using Xunit;

// The engine stand-in is static (one scene at a time), so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Launch
{
    // A first launch past the privacy prompt: GamePlay loaded, its story open.
    public static Session GamePlay(string prefsPath = null)
    {
        NewProcess();
        Session s = new Session(prefsPath);
        s.Do("click Engine Privacy_Accept_Btn");
        return s;
    }

    // The statics a new process starts with: the closed runs counted from 0, and Collision_Test's
    // (the tunnels the runner is in, a train roof touched), which a run that ended inside a tunnel
    // would otherwise leave to the next test.
    static void NewProcess()
    {
        gamelogic_engine.show_fulladscounter = 0;
        foreach (FieldInfo f in typeof(Collision_Test).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? System.Activator.CreateInstance(f.FieldType) : null);
    }

    // A launch brought to the home page as a player does: privacy accepted, story skipped.
    public static Session Home(string prefsPath = null)
    {
        Session s = GamePlay(prefsPath);
        s.Do("click Story Skip_Btn");
        return s;
    }

    // A progress file of a player past the consent and the tutorial, with this saved progress
    // (key, value pairs; an int, a float or an int array each).
    public static string Prefs(params object[] saved)
    {
        string path = Path.GetTempFileName();
        PlayerPrefs.Load(path);
        PlayerPrefsX.SetBool("isPrivacyPolicy", true);
        PlayerPrefsX.SetBool("istutorial", false);
        for (int i = 0; i < saved.Length; i += 2)
        {
            if (saved[i + 1] is float f) PlayerPrefs.SetFloat((string)saved[i], f);
            else if (saved[i + 1] is int[] a) PlayerPrefsX.SetIntArray((string)saved[i], a);
            else PlayerPrefs.SetInt((string)saved[i], (int)saved[i + 1]);
        }
        PlayerPrefs.Save();
        return path;
    }

    // Such a player launching the game: GamePlay's home page.
    public static Session Saved(params object[] saved)
    {
        string path = Prefs(saved);
        NewProcess();
        Session s = new Session(path);
        File.Delete(path);
        return s;
    }
}
