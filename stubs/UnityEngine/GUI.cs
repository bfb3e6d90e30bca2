// Stand-in for the Unity engine's immediate-mode GUI: records what is drawn, not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUI
    {
        static int press, pending, drawn;

        public static Color color = Color.white;
        public static GUISkin skin;
        // Texts drawn by Label, and the texts of the buttons in their order, during the last OnGUI pass.
        public static List<string> Drawn = new List<string>();
        public static List<string> Buttons = new List<string>();

        // Host: at the next OnGUI pass, the nth GUI.Button drawn (from 1) returns true once.
        public static void Press(int n) { pending = n; }

        public static bool Button(Rect position, string text)
        {
            Buttons.Add(text);
            return ++drawn == press;
        }
        public static void Label(Rect position, string text) { Drawn.Add(text); }
        public static void DrawTexture(Rect position, Texture image) { }

        internal static void BeginFrame()
        {
            Drawn = new List<string>();
            Buttons = new List<string>();
            press = pending;
            pending = drawn = 0;
        }
        internal static void EndFrame() { press = 0; }
        internal static void Reset() { press = pending = 0; Drawn = new List<string>(); Buttons = new List<string>(); color = Color.white; skin = null; }
    }
}
