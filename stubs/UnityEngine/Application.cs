// Stand-in for the Unity engine's Application, Resources and Debug: records and blanks, not the real engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Application
    {
        public static string loadedLevelName = "";
        public static readonly List<string> openedURLs = new List<string>();
        public static int targetFrameRate = -1;
        internal static string pendingLevel;

        // Loaded at the end of the frame (Host.Step); an index counts in the build's order, that of Host.Scenes.
        public static void LoadLevel(string name) { pendingLevel = name; }
        public static void LoadLevel(int index) { pendingLevel = index < Host.Scenes.Count ? Host.Scenes.GetAt(index).Key : index.ToString(); }
        public static void OpenURL(string url) { openedURLs.Add(url); }

        internal static void Reset() { loadedLevelName = ""; pendingLevel = null; openedURLs.Clear(); targetFrameRate = -1; }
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
