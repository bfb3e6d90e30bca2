// Stand-in for the Unity engine's PlayerPrefs: in memory, saved to a text file the host names, not the real engine.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public sealed class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }

        // Host: reads the file if present (one "kind<TAB>key<TAB>value" line per key) and remembers it for Save.
        public static void Load(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), value = Unescape(p[2]);
                if (p[0] == "i") values[key] = int.Parse(value, CultureInfo.InvariantCulture);
                else if (p[0] == "f") values[key] = float.Parse(value, CultureInfo.InvariantCulture);
                else values[key] = value;
            }
        }

        public static void Save()
        {
            // Before any Load there is no file, so Save keeps nothing; Unity's Save writes to the
            // platform's own preference store.
            if (file == null) return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> kv in values)
            {
                string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string value = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                lines.Add(kind + "\t" + Escape(kv.Key) + "\t" + Escape(value));
            }
            File.WriteAllLines(file, lines);
        }

        internal static void Reset() { values.Clear(); file = null; }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return b.ToString();
        }
    }
}
