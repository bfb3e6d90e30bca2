// Stand-in for the PlayerPrefsX helper script: bools and arrays kept in PlayerPrefs (bool as int 1/0, arrays as items joined by '|').
using UnityEngine;
using System.Collections;

public class PlayerPrefsX
{
    public static bool SetBool(string name, bool value)
    {
        PlayerPrefs.SetInt(name, value ? 1 : 0);
        return true;
    }

    // A never-saved key reads false, as PlayerPrefsX does; callers seed their own defaults.
    public static bool GetBool(string name)
    {
        return PlayerPrefs.GetInt(name) == 1;
    }

    public static bool SetIntArray(string key, int[] intArray)
    {
        PlayerPrefs.SetString(key, string.Join("|", intArray));
        return true;
    }

    // A never-saved key reads as an empty array, as PlayerPrefsX does.
    public static int[] GetIntArray(string key)
    {
        string s = PlayerPrefs.GetString(key);
        return s == "" ? new int[0] : System.Array.ConvertAll(s.Split('|'), int.Parse);
    }

    public static bool SetStringArray(string key, string[] stringArray)
    {
        PlayerPrefs.SetString(key, string.Join("|", stringArray));
        return true;
    }
}
