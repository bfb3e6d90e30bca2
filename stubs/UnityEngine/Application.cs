// Stand-in for the Unity engine's Application, Resources and Debug: records and blanks, not the real engine.
using System;

namespace UnityEngine
{
    public sealed class Application
    {
        public static string loadedLevelName = "";
        public static string openedURL;
        public static int targetFrameRate = -1;
        internal static string pendingLevel;

        // Loaded at the end of the frame (Host.Step).
        public static void LoadLevel(string name) { pendingLevel = name; }
        public static void LoadLevel(int index) { pendingLevel = index.ToString(); }
        public static void OpenURL(string url) { openedURL = url; }

        internal static void Reset() { loadedLevelName = ""; pendingLevel = null; openedURL = null; targetFrameRate = -1; }
    }

    public sealed class Resources
    {
        // Blank assets named after the path.
        public static Object Load(string path) { return new Object { name = path }; }
        public static T Load<T>(string path) where T : Object
        {
            T asset = (T)Activator.CreateInstance(typeof(T), true);
            asset.name = path;
            return asset;
        }
    }

    public sealed class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }
}
