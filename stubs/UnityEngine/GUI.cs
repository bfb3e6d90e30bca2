// Stand-in for the Unity engine's immediate-mode GUI: records what is drawn, not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUI
    {
        static List<string> clicks = new List<string>();
        static List<string> pending = new List<string>();

        public static Color color = Color.white;
        public static GUISkin skin;
        // Texts drawn by Button/Label during the last OnGUI pass.
        public static List<string> Drawn = new List<string>();

        // Host: at the next OnGUI, GUI.Button with this text returns true once.
        public static void Click(string text) { pending.Add(text); }

        public static bool Button(Rect position, string text)
        {
            Drawn.Add(text);
            return clicks.Remove(text);
        }
        public static void Label(Rect position, string text) { Drawn.Add(text); }
        public static void DrawTexture(Rect position, Texture image) { }

        internal static void BeginFrame()
        {
            Drawn = new List<string>();
            clicks = pending;
            pending = new List<string>();
        }
        internal static void EndFrame() { clicks.Clear(); }
        internal static void Reset() { clicks.Clear(); pending.Clear(); Drawn = new List<string>(); color = Color.white; skin = null; }
    }
}
