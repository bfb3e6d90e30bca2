using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using com.games.apps.main;

/// <summary>
/// One play of the game from its first scene: typed commands, one per line, each answered with
/// what it prints. Program and the tests drive the game through it.
/// </summary>
public class Session
{
    static readonly Dictionary<string, KeyCode> Keys = new Dictionary<string, KeyCode> {
        { "left", KeyCode.LeftArrow }, { "right", KeyCode.RightArrow }, { "up", KeyCode.UpArrow },
        { "down", KeyCode.DownArrow }, { "a", KeyCode.A }, { "escape", KeyCode.Escape } };
    // A swipe moves the pointer 100 px, past the gesture plug-in's 50 px, drifting 5 px across as
    // a finger does (the tutorial's drag reading has no case for a drag with no sideways part).
    static readonly Dictionary<string, Vector3> Swipes = new Dictionary<string, Vector3> {
        { "left", new Vector3(-100f, 5f) }, { "right", new Vector3(100f, 5f) }, { "up", new Vector3(5f, 100f) }, { "down", new Vector3(5f, -100f) } };

    // The native calls printed so far, from the launch's on.
    int callsPrinted;

    public Session(string prefsPath = null)
    {
        Host.Reset();
        MainPanelActivity.answers.Clear();
        if (prefsPath != null) PlayerPrefs.Load(prefsPath);
        // The build's order: the first scene (index 0), GamePlay (1), then the Shop and the demos.
        Host.Scenes[""] = Scene.BuildFirst;
        Host.Scenes["GamePlay"] = Scene.Build;
        Host.Scenes["Shop"] = Scene.BuildShop;
        Host.Scenes["Demo"] = Scene.BuildDemo;
        Scene.BuildFirst();
        // The first frames: the first scene's Start (with consent saved it loads GamePlay at the
        // frame's end), then GamePlay's Start.
        Host.Step();
        Host.Step();
    }

    public string Do(string command)
    {
        string[] words = command.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        int errors = Host.Errors.Count, unbuilt = Host.Unbuilt.Count, urls = Application.openedURLs.Count;
        int calls = Math.Min(callsPrinted, MainPanelActivity.calls.Count);
        string result;
        try { result = Run(words); }
        catch (Exception) { return "usage: key NAME | swipe left|right|up|down | tap N | wait SECONDS | click OBJECT METHOD [ARG] | gui N | load LEVEL | look OBJECT | native NAME VALUE... | show | quit"; }
        // What came of it beside the screen: levels not built, the native activity's calls, the
        // addresses opened, and script exceptions (Unity logs them and goes on), each once with its count.
        List<string> errorsSeen = new List<string>();
        for (int i = errors; i < Host.Errors.Count; i++)
        {
            Exception e = Host.Errors[i];
            errorsSeen.Add(e.GetType().Name + " in " + (e.TargetSite == null ? "?" : e.TargetSite.DeclaringType.Name + "." + e.TargetSite.Name));
        }
        callsPrinted = MainPanelActivity.calls.Count;
        return result + Lines("no scene ", Host.Unbuilt, unbuilt) + Lines("native: ", MainPanelActivity.calls, Math.Min(calls, callsPrinted))
            + Lines("url: ", Application.openedURLs, urls) + Lines("error: ", errorsSeen, 0);
    }

    // The entries from index `from` on, one line each, a repeated one once with its count.
    static string Lines(string prefix, List<string> entries, int from)
    {
        Dictionary<string, int> seen = new Dictionary<string, int>();
        List<string> order = new List<string>();
        for (int i = from; i < entries.Count; i++)
        {
            if (!seen.ContainsKey(entries[i])) order.Add(entries[i]);
            seen[entries[i]] = seen.TryGetValue(entries[i], out int n) ? n + 1 : 1;
        }
        string lines = "";
        foreach (string entry in order) lines += "\n" + prefix + entry + (seen[entry] > 1 ? " (x" + seen[entry] + ")" : "");
        return lines;
    }

    string Run(string[] words)
    {
        switch (words[0])
        {
            case "key": // down for one frame; the runner acts on it at the next physics step
                Input.PressKey(Keys[words[1].ToLowerInvariant()]);
                Host.Step();
                Host.Step();
                return Status();
            case "swipe": // press, move, release, through EasyGesture
                Vector3 centre = new Vector3(Screen.width / 2, Screen.height / 2);
                Input.SetMouse(centre, true);
                Host.Step();
                Input.SetMouse(centre + Swipes[words[1]], true);
                Host.Step();
                Input.SetMouse(centre + Swipes[words[1]], false);
                Host.Step();
                return Status();
            case "tap": // N quick taps at the centre (two within 0.3 s make a double tap)
                Vector3 point = new Vector3(Screen.width / 2, Screen.height / 2);
                for (int i = int.Parse(words[1]); i > 0; i--)
                {
                    Input.SetMouse(point, true);
                    Host.Step();
                    Input.SetMouse(point, false);
                    Host.Step();
                }
                Host.Step();
                return Status();
            case "wait":
                Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                return Status();
            case "click": // a UI button: its handler called by message, as the UI does, between two frames
                Host.Step(); // what has just appeared starts before it can be pressed
                GameObject target = GameObject.Find(words[1]);
                if (target == null) return "no active object " + words[1];
                if (target.GetComponent<StoreManagerScript>() != null) return words[1] + " takes its messages from the billing service, not from a button";
                return Frame(() => target.SendMessage(words[2], words.Length > 3 ? string.Join(" ", words, 3, words.Length - 3) : null));
            case "gui": // the nth button drawn by OnGUI, pressed at the next pass
                GUI.Press(int.Parse(words[1]));
                return Frame(() => { });
            case "load": // a scene opened by name, as the editor opens it
                return Frame(() => Application.LoadLevel(words[1]));
            case "look":
                GameObject found = Host.FindAny(words[1]);
                return found == null ? "no object " + words[1] : Inspector.Show(found);
            case "native": // what the native activity answers NAME with from now on
                MainPanelActivity.answers[words[1]] = Answer(words[1], words);
                return "native " + words[1] + " answers " + string.Join(" ", words, 2, words.Length - 2);
            case "show":
                return "level " + (Application.loadedLevelName == "" ? "(first scene)" : Application.loadedLevelName)
                    + "\nui: " + Texts() + "\nrun: " + Status() + "\npowers: " + Powers()
                    + (Application.targetFrameRate != -1 ? "\nframe rate: " + Application.targetFrameRate : "")
                    + (GUIManager.istutorial ? "\ntutorial: " + (string.IsNullOrEmpty(GUIManager.str_tuto) ? "not started" : GUIManager.str_tuto)
                        + (GUIManager.istuto_checkpoint ? " (waiting for that gesture)" : "") : "");
            case "quit":
                PlayerPrefs.Save();
                return "progress saved";
        }
        throw new ArgumentException(words[0]);
    }

    // Does the action and runs a frame, and one more if it loaded a level, for its scripts to start.
    static string Frame(Action action)
    {
        string level = Application.loadedLevelName;
        action();
        Host.Step();
        if (Application.loadedLevelName != level) Host.Step();
        return Status();
    }

    // A typed answer: a bool for isLogin, a number for getInterval; for the arrays, the entries
    // ("AppID##score##name##url" and the like), a word without "##" going on the entry before it.
    static object Answer(string name, string[] words)
    {
        switch (name)
        {
            case "isLogin": return bool.Parse(words[2]);
            case "getInterval": return int.Parse(words[2]);
            case "getFriendsArray":
            case "getScoreArray":
            case "getRequestArray":
                List<string> entries = new List<string>();
                for (int i = 2; i < words.Length; i++)
                    if (words[i].Contains("##") || entries.Count == 0) entries.Add(words[i]);
                    else entries[entries.Count - 1] += " " + words[i];
                return entries.ToArray();
        }
        throw new ArgumentException(name);
    }

    // The texts on screen: active UI Texts and NGUI labels (not those placed off the screen, as
    // the closed mission panel is), then what OnGUI drew.
    static string Texts()
    {
        List<string> texts = new List<string>();
        foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>()) if (OnScreen(t)) texts.Add(t.text);
        foreach (UILabel l in UnityEngine.Object.FindObjectsOfType<UILabel>()) if (OnScreen(l)) texts.Add(l.text);
        texts.AddRange(GUI.Drawn);
        texts.RemoveAll(string.IsNullOrEmpty);
        // The IMGUI buttons in their order, one with no text by its number (as `gui N` presses it).
        for (int i = 0; i < GUI.Buttons.Count; i++) texts.Add(GUI.Buttons[i] == "" ? "[button " + (i + 1) + "]" : GUI.Buttons[i]);
        return texts.Count == 0 ? "(none)" : string.Join(" | ", texts).Replace("\n", " ");
    }

    static bool OnScreen(Component c)
    {
        Vector3 p = c.transform.position;
        return Mathf.Abs(p.x) <= Screen.width && Mathf.Abs(p.y) <= Screen.height;
    }

    static string Status()
    {
        GameAttribute g = GameAttribute.gameAttribute;
        Controller c = Controller.instance;
        if (g == null || c == null) return string.Format(CultureInfo.InvariantCulture, "t {0:0.00}s", Time.time);
        Vector3 p = c.transform.position;
        return string.Format(CultureInfo.InvariantCulture,
            "t {0:0.00}s | {1} | lane {2} x {3:0.00;-0.00;0.00} y {4:0.00;-0.00;0.00} z {5:0.0;-0.0;0.0} | speed {6:0.0} | lives {7} | coins {8} | score {9:0}",
            Time.time, !g.isPlaying ? "not running" : g.pause ? "paused" : "running", c.positionStand, p.x, p.y, p.z,
            g.speed, g.life, g.coin, g.score);
    }

    // The powers whose timers run, with the seconds left.
    static string Powers()
    {
        Controller c = Controller.instance;
        if (c == null) return "none";
        float[] time = { c.timeMagnet, c.timeJump, c.timeRocket, c.timeHeadStart, c.timeMultiply, c.timeMultiplier5X, c.timeScooter, c.timeSprint, c.timeSlow };
        string[] name = { "magnet", "double jump", "jetpack", "head start", "2x", "5x", "hover bike", "sprint", "slow" };
        List<string> on = new List<string>();
        for (int i = 0; i < time.Length; i++)
            if (time[i] > 0) on.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1:0.0}s", name[i], time[i]));
        return on.Count == 0 ? "none" : string.Join(", ", on);
    }
}
