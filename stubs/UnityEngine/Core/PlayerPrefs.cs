// Stand-in for the Unity engine: PlayerPrefs, kept in a file in the data folder (plain working replacement, not the engine).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private sealed class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        private static Store store;

        /// <summary>
        /// Values live in a JSON file under persistentDataPath, unlike Unity, which keeps them in
        /// platform stores such as the Windows registry.
        /// </summary>
        internal static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); }
        }

        private static Store Data
        {
            get
            {
                if (store == null)
                {
                    store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
                }
                return store;
            }
        }

        internal static void Forget()
        {
            store = null;
        }

        private static void Remove(string key)
        {
            Data.ints.Remove(key);
            Data.strings.Remove(key);
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Data.ints.TryGetValue(key, out int v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Remove(key);
            Data.ints[key] = value;
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            return Data.strings.TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Remove(key);
            Data.strings[key] = value ?? "";
        }

        public static bool HasKey(string key)
        {
            return Data.ints.ContainsKey(key) || Data.strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Remove(key);
        }

        public static void DeleteAll()
        {
            store = new Store();
        }

        internal static Dictionary<string, string> Snapshot()
        {
            var all = new Dictionary<string, string>();
            foreach (var p in Data.ints) all[p.Key] = p.Value.ToString();
            foreach (var p in Data.strings) all[p.Key] = p.Value;
            return all;
        }

        public static void Save()
        {
            if (store == null)
            {
                return;
            }
            File.WriteAllText(FilePath, JsonSerializer.Serialize(store, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
