// Stand-in for Unity's PlayerPrefs: typed keys kept in PlayerPrefs.txt in the data folder.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Each line of the file: type (i or s), TAB, key, TAB, value; backslash escapes TAB, newline and backslash.
        private static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();
        private static bool s_loaded;

        private static string FilePath
        {
            get { return Path.Combine(PlayerLoop.EnsureDataFolder(), "PlayerPrefs.txt"); }
        }

        internal static void Load()
        {
            s_loaded = true;
            s_values.Clear();
            if (!File.Exists(FilePath))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                string key = Unescape(parts[1]);
                string value = Unescape(parts[2]);
                int number;
                if (parts[0] == "i" && int.TryParse(value, out number))
                {
                    s_values[key] = number;
                }
                else if (parts[0] == "s")
                {
                    s_values[key] = value;
                }
            }
        }

        private static void EnsureLoaded()
        {
            if (!s_loaded)
            {
                PlayerLoop.EnsureDataFolder();
                if (!s_loaded)
                {
                    Load();
                }
            }
        }

        public static void Save()
        {
            EnsureLoaded();
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in s_values)
            {
                sb.Append(kv.Value is int ? "i" : "s").Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value.ToString())).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString());
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            EnsureLoaded();
            object value;
            return s_values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            EnsureLoaded();
            s_values[key] = value;
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            EnsureLoaded();
            object value;
            return s_values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            EnsureLoaded();
            s_values[key] = value ?? "";
        }

        public static void DeleteKey(string key)
        {
            EnsureLoaded();
            s_values.Remove(key);
        }

        public static void DeleteAll()
        {
            EnsureLoaded();
            s_values.Clear();
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    i++;
                    sb.Append(s[i] == 't' ? '\t' : s[i] == 'n' ? '\n' : s[i] == 'r' ? '\r' : s[i]);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
    }
}
