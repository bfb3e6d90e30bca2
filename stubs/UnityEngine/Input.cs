// Stand-in for the Unity engine's Input, Touch, KeyCode, Screen and Time: set by the host, not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Input
    {
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        static bool mouseHeld, mouseBefore, mouseDown, mouseUp;
        static Vector3 mouse;
        static Touch[] touchList = new Touch[0];

        public static bool anyKeyDown { get { return down.Count > 0 || mouseDown; } }
        public static bool GetKey(KeyCode key) { return pressed.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static Vector3 mousePosition { get { return mouse; } }
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        public static int touchCount { get { return touchList.Length; } }
        public static Touch GetTouch(int index) { return touchList[index]; }

        // Host: a key down at the next Step and held for that Step only.
        public static void PressKey(KeyCode key) { pressed.Add(key); }
        // Host: mouse position and left button; down/up come from the change at the next Step.
        public static void SetMouse(Vector3 position, bool isHeld) { mouse = position; mouseHeld = isHeld; }
        // Host: the touches of the next Step only.
        public static void SetTouches(params Touch[] touches) { touchList = touches; }

        internal static void BeginFrame()
        {
            down = new HashSet<KeyCode>(pressed);
            mouseDown = mouseHeld && !mouseBefore;
            mouseUp = !mouseHeld && mouseBefore;
        }
        internal static void EndFrame()
        {
            pressed.Clear();
            down.Clear();
            touchList = new Touch[0];
            mouseBefore = mouseHeld;
            mouseDown = mouseUp = false;
        }
        internal static void Clear()
        {
            EndFrame();
            mouse = Vector3.zero;
            mouseHeld = mouseBefore = false;
        }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public enum TouchPhase { Began, Ended, Canceled }

    public enum KeyCode
    {
        Escape = 27, A = 97,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276
    }

    // Host sets width/height (default 480 x 800).
    public sealed class Screen
    {
        public static int width = 480;
        public static int height = 800;
    }

    // Fixed frames of 0.02 s driven by Host.Step.
    public sealed class Time
    {
        public static float deltaTime { get { return 0.02f; } }
        public static float time { get { return Host.frame * 0.02f; } }
    }
}
