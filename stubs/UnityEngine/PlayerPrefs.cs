// Stand-in for Unity's PlayerPrefs: typed key/value pairs kept in Host.DataPath/playerprefs.txt, loaded lazily and written on each change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> s_Values;
        private static string s_LoadedFrom;

        private static string FilePath
        {
            get { return Path.Combine(Host.DataPath, "playerprefs.txt"); }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values == null || s_LoadedFrom != FilePath)
                {
                    Load();
                }
                return s_Values;
            }
        }

        private static void Load()
        {
            s_Values = new Dictionary<string, object>();
            s_LoadedFrom = FilePath;
            if (!File.Exists(s_LoadedFrom))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(s_LoadedFrom, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                string key = Unescape(parts[0]);
                string value = Unescape(parts[2]);
                if (parts[1] == "i")
                {
                    s_Values[key] = int.Parse(value, CultureInfo.InvariantCulture);
                }
                else if (parts[1] == "f")
                {
                    s_Values[key] = float.Parse(value, CultureInfo.InvariantCulture);
                }
                else
                {
                    s_Values[key] = value;
                }
            }
        }

        public static void Save()
        {
            if (s_Values == null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in s_Values)
            {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                string value = pair.Value is float ? ((float)pair.Value).ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                sb.Append(Escape(pair.Key)).Append('\t').Append(type).Append('\t').Append(Escape(value)).Append('\n');
            }
            Directory.CreateDirectory(Path.GetDirectoryName(s_LoadedFrom));
            // The values are kept as a tab-separated UTF-8 text file at one path on every
            // platform, unlike Unity, which uses a platform store such as the registry on Windows.
            File.WriteAllText(s_LoadedFrom, sb.ToString(), new UTF8Encoding(false));
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; ++i)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private static void Set(string key, object value)
        {
            Values[key] = value;
            // Every Set writes the whole file at once, whereas Unity keeps changes in memory and
            // writes them to disk on Save or when the application quits.
            Save();
        }

        public static void SetString(string key, string value)
        {
            Set(key, value ?? "");
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key))
            {
                Save();
            }
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
    }
}
