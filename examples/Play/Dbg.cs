using UnityEngine;
using UnityEngine.UI;
public static class Dbg
{
    public static string Paths()
    {
        string s = "";
        foreach (Text t in Object.FindObjectsOfType<Text>())
        {
            string p = t.name; for (Transform x = t.transform.parent; x != null; x = x.parent) p = x.name + "/" + p;
            s += p + " @" + t.transform.position + " = " + t.text + "\n";
        }
        return s;
    }
}
