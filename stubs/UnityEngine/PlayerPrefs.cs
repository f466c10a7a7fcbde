// Stand-in for Unity's engine (UnityEngine.PlayerPrefs): int, float and string values kept in
// PlayerPrefs.json in Application.persistentDataPath, loaded when that folder changes and written
// at each change.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, object> values = new Dictionary<string, object>();

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                string file = FilePath;
                if (file != loadedFrom)
                {
                    loadedFrom = file;
                    values = File.Exists(file)
                        ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file)) ?? new Dictionary<string, object>()
                        : new Dictionary<string, object>();
                }
                return values;
            }
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            // Unity keeps changes in memory until PlayerPrefs.Save or application quit, but here
            // every set rewrites the whole file at once.
            File.WriteAllText(loadedFrom, JsonConvert.SerializeObject(values, Formatting.Indented));
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out object v) && v is long l ? (int)l : 0;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, (long)value);
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : "";
        }

        public static void SetString(string key, string value)
        {
            Set(key, value ?? "");
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            Values.Clear();
            File.WriteAllText(loadedFrom, "{}");
        }
    }
}
