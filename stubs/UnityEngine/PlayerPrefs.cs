// Stand-in for UnityEngine.PlayerPrefs (Unity isn't on this machine): key/values kept in a JSON file under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, string[]> s_values;
        private static string s_file;

        private static Dictionary<string, string[]> Values
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (s_values == null || s_file != file)
                {
                    s_file = file;
                    s_values = File.Exists(file)
                        ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file))
                        : new Dictionary<string, string[]>();
                }
                return s_values;
            }
        }

        private static void Set(string key, string type, string value)
        {
            Values[key] = new[] { type, value };
            // This stub writes every change to disk at once, while Unity keeps changes in memory
            // until Save or quit.
            Save();
        }

        private static string Get(string key, string type) => Values.TryGetValue(key, out var v) && v[0] == type ? v[1] : null;

        public static void SetInt(string key, int value) { Set(key, "i", value.ToString()); }
        public static void SetString(string key, string value) { Set(key, "s", value); }
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) { var s = Get(key, "i"); return s != null ? int.Parse(s) : defaultValue; }
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, "s") ?? defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void Save()
        {
            var values = Values;
            Directory.CreateDirectory(Path.GetDirectoryName(s_file));
            // Written whole, then moved over the old file: another host of the same data folder never reads half a file.
            string temp = s_file + "." + System.Environment.ProcessId;
            File.WriteAllText(temp, JsonSerializer.Serialize(values));
            File.Move(temp, s_file, true);
        }
    }
}
