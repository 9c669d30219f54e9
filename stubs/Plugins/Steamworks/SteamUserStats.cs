// Stand-in for Steamworks.NET: SteamUserStats achievements, kept in a file in the data folder (plain working replacement, not Steam).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Steamworks
{
    public static class SteamUserStats
    {
        private static readonly List<string> setAchievements = new List<string>();

        public static bool SetAchievement(string pchName)
        {
            if (!setAchievements.Contains(pchName))
            {
                setAchievements.Add(pchName);
            }
            // Any name returns true here, where Steam returns false for an achievement name it
            // does not know or before current stats have been received.
            return true;
        }

        public static bool StoreStats()
        {
            string path = Path.Combine(Application.persistentDataPath, "steam_achievements.txt");
            List<string> stored = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            List<string> added = new List<string>();
            foreach (string name in setAchievements)
            {
                if (!stored.Contains(name))
                {
                    stored.Add(name);
                    added.Add(name);
                }
            }
            setAchievements.Clear();
            if (added.Count > 0)
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                File.AppendAllLines(path, added);
                foreach (string name in added)
                {
                    Console.WriteLine("achievement stored " + name);
                }
            }
            return true;
        }
    }
}
