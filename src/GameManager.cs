/*
 * Keeps play state for downloaded levels in memory and in PlayerPrefs: unlock arrays, completion
 * percentages, level data strings and the list of loved level IDs, all keyed by level ID. Start
 * restores these from serialized PlayerPrefs strings and, only when their keys are missing,
 * derives aggregate counters from older per-level keys. MergeServerLevelPlayData combines a server
 * copy of the play data with the local one, writes the result back, and reports what the merge
 * earned through its ref parameters. The remaining members are accessors for the dictionaries and
 * for navigation flags that other screens set and read.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using uCPf;

public class GameManager : ManagerBehaviour<GameManager>
{
    /// <summary>
    /// Declared with new, so it hides the base class's Start. Every dictionary below is filled
    /// here, so other members see stored data only after this has run.
    /// </summary>
    private new void Start()
    {
        // With multi-touch off, Unity reports a single touch at a time.
        Input.multiTouchEnabled = false;

        // The navigation flags are plain fields, so every run of Start resets them to false.
        backToLevelProfile = false;

        profileFromSearchCanvas = profileFromRDCanvas = profileFromFeaturedCanvas =
            profileFromUserLevels = profileFromSearchedUsers = false;

        // Keeps the root object, and with it this manager and its loaded dictionaries, alive
        // across scene loads.
        DontDestroyOnLoad(transform.root.gameObject);

        // This runs only while the key is absent, so the count is derived once and the stored
        // value is used from then on. GetInt returns 0 for missing keys, so a level never played
        // counts as not completed; percentages of 100, 50, 100 and 0 give 2.
        if (!PlayerPrefs.HasKey("GhostLevelsCompleted"))
        {
            var progress = new List<int>
            {
                PlayerPrefs.GetInt("Level12Percentage"),
                PlayerPrefs.GetInt("Level13Percentage"),
                PlayerPrefs.GetInt("Level17Percentage"),
                PlayerPrefs.GetInt("Level20Percentage")
            };
            var count = 0;
            foreach (var percentage in progress)
                if (percentage == 100)
                    count++;

            PlayerPrefs.SetInt("GhostLevelsCompleted", count);
        }

        // Counts the 19 listed flags that equal exactly 1; a missing key reads as 0, and any value
        // other than 1 is not counted.
        if (!PlayerPrefs.HasKey("SecretKeysUnlocked"))
        {
            var keys = new List<int>
            {
                PlayerPrefs.GetInt("Unlock8"),
                PlayerPrefs.GetInt("Unlock12"),
                PlayerPrefs.GetInt("Unlock16"),
                PlayerPrefs.GetInt("Unlock20"),
                PlayerPrefs.GetInt("Unlock24"),
                PlayerPrefs.GetInt("Unlock32"),
                PlayerPrefs.GetInt("Unlock36"),
                PlayerPrefs.GetInt("Unlock40"),
                PlayerPrefs.GetInt("Unlock44"),
                PlayerPrefs.GetInt("Unlock58"),
                PlayerPrefs.GetInt("Unlock62"),
                PlayerPrefs.GetInt("Unlock82"),
                PlayerPrefs.GetInt("Unlock87"),
                PlayerPrefs.GetInt("Unlock92"),
                PlayerPrefs.GetInt("Unlock97"),
                PlayerPrefs.GetInt("Unlock104"),
                PlayerPrefs.GetInt("Unlock109"),
                PlayerPrefs.GetInt("Unlock119"),
                PlayerPrefs.GetInt("Unlock124")
            };
            var count = 0;
            foreach (var key in keys)
                if (key == 1)
                    count++;

            PlayerPrefs.SetInt("SecretKeysUnlocked", count);
        }

        // Same one-time count over a separate set of 19 flags.
        if (!PlayerPrefs.HasKey("SecretDemonKeysUnlocked"))
        {
            var keys = new List<int>
            {
                PlayerPrefs.GetInt("Unlock63"),
                PlayerPrefs.GetInt("Unlock64"),
                PlayerPrefs.GetInt("Unlock65"),
                PlayerPrefs.GetInt("Unlock66"),
                PlayerPrefs.GetInt("Unlock67"),
                PlayerPrefs.GetInt("Unlock68"),
                PlayerPrefs.GetInt("Unlock69"),
                PlayerPrefs.GetInt("Unlock70"),
                PlayerPrefs.GetInt("Unlock71"),
                PlayerPrefs.GetInt("Unlock72"),
                PlayerPrefs.GetInt("Unlock73"),
                PlayerPrefs.GetInt("Unlock83"),
                PlayerPrefs.GetInt("Unlock88"),
                PlayerPrefs.GetInt("Unlock93"),
                PlayerPrefs.GetInt("Unlock98"),
                PlayerPrefs.GetInt("Unlock105"),
                PlayerPrefs.GetInt("Unlock110"),
                PlayerPrefs.GetInt("Unlock120"),
                PlayerPrefs.GetInt("Unlock125")
            };
            var count = 0;
            foreach (var key in keys)
                if (key == 1)
                    count++;

            PlayerPrefs.SetInt("SecretDemonKeysUnlocked", count);
        }

        // Same one-time count over the 60 flags listed below.
        if (!PlayerPrefs.HasKey("TrophiesObtained"))
        {
            var trophies = new List<int>
            {
                PlayerPrefs.GetInt("Unlock5"),
                PlayerPrefs.GetInt("Unlock6"),
                PlayerPrefs.GetInt("Unlock7"),
                PlayerPrefs.GetInt("Unlock9"),
                PlayerPrefs.GetInt("Unlock10"),
                PlayerPrefs.GetInt("Unlock11"),
                PlayerPrefs.GetInt("Unlock13"),
                PlayerPrefs.GetInt("Unlock14"),
                PlayerPrefs.GetInt("Unlock15"),
                PlayerPrefs.GetInt("Unlock17"),
                PlayerPrefs.GetInt("Unlock18"),
                PlayerPrefs.GetInt("Unlock19"),
                PlayerPrefs.GetInt("Unlock21"),
                PlayerPrefs.GetInt("Unlock22"),
                PlayerPrefs.GetInt("Unlock23"),
                PlayerPrefs.GetInt("Unlock29"),
                PlayerPrefs.GetInt("Unlock30"),
                PlayerPrefs.GetInt("Unlock31"),
                PlayerPrefs.GetInt("Unlock33"),
                PlayerPrefs.GetInt("Unlock34"),
                PlayerPrefs.GetInt("Unlock35"),
                PlayerPrefs.GetInt("Unlock37"),
                PlayerPrefs.GetInt("Unlock38"),
                PlayerPrefs.GetInt("Unlock39"),
                PlayerPrefs.GetInt("Unlock41"),
                PlayerPrefs.GetInt("Unlock42"),
                PlayerPrefs.GetInt("Unlock43"),
                PlayerPrefs.GetInt("Unlock55"),
                PlayerPrefs.GetInt("Unlock56"),
                PlayerPrefs.GetInt("Unlock57"),
                PlayerPrefs.GetInt("Unlock59"),
                PlayerPrefs.GetInt("Unlock60"),
                PlayerPrefs.GetInt("Unlock61"),
                PlayerPrefs.GetInt("Unlock79"),
                PlayerPrefs.GetInt("Unlock80"),
                PlayerPrefs.GetInt("Unlock81"),
                PlayerPrefs.GetInt("Unlock84"),
                PlayerPrefs.GetInt("Unlock85"),
                PlayerPrefs.GetInt("Unlock86"),
                PlayerPrefs.GetInt("Unlock89"),
                PlayerPrefs.GetInt("Unlock90"),
                PlayerPrefs.GetInt("Unlock91"),
                PlayerPrefs.GetInt("Unlock94"),
                PlayerPrefs.GetInt("Unlock95"),
                PlayerPrefs.GetInt("Unlock96"),
                PlayerPrefs.GetInt("Unlock101"),
                PlayerPrefs.GetInt("Unlock102"),
                PlayerPrefs.GetInt("Unlock103"),
                PlayerPrefs.GetInt("Unlock106"),
                PlayerPrefs.GetInt("Unlock107"),
                PlayerPrefs.GetInt("Unlock108"),
                PlayerPrefs.GetInt("Unlock116"),
                PlayerPrefs.GetInt("Unlock117"),
                PlayerPrefs.GetInt("Unlock118"),
                PlayerPrefs.GetInt("Unlock121"),
                PlayerPrefs.GetInt("Unlock122"),
                PlayerPrefs.GetInt("Unlock123"),
                PlayerPrefs.GetInt("Unlock201"),
                PlayerPrefs.GetInt("Unlock202"),
                PlayerPrefs.GetInt("Unlock203")
            };
            var count = 0;
            foreach (var trophy in trophies)
                if (trophy == 1)
                    count++;

            PlayerPrefs.SetInt("TrophiesObtained", count);
        }

        // The ContainsKey check skips any key that is already present or repeated, so the first
        // occurrence wins and Add never throws on a duplicate key.
        if (PlayerPrefs.HasKey("ServerLevelUnlocks"))
        {
            var unlocksToDeserialize = PlayerPrefs.GetString("ServerLevelUnlocks");
            var unlocks = ConversionUtility.DeserializeFromString<List<KeyValuePair<int, int[]>>>(unlocksToDeserialize);
            foreach (var unlock in unlocks)
                if (!serverLevelUnlocks.ContainsKey(unlock.Key))
                    serverLevelUnlocks.Add(unlock.Key, unlock.Value);
        }

        if (PlayerPrefs.HasKey("ServerLevelPercentages"))
        {
            var percentagesToDeserialize = PlayerPrefs.GetString("ServerLevelPercentages");
            var percentages =
                ConversionUtility.DeserializeFromString<List<KeyValuePair<int, int>>>(percentagesToDeserialize);
            foreach (var percentage in percentages)
                if (!serverLevelPercentages.ContainsKey(percentage.Key))
                    serverLevelPercentages.Add(percentage.Key, percentage.Value);
        }

        // GetInt returns 0 while the key is missing, so on the first such run the stored level
        // data is deleted and the marker is set to 1. The load below then finds nothing, and later
        // runs skip this block.
        if (PlayerPrefs.GetInt("RDListDeletion") == 0)
        {
            PlayerPrefs.SetInt("RDListDeletion", 1);
            PlayerPrefs.DeleteKey("ServerLevelData");
        }

        if (PlayerPrefs.HasKey("ServerLevelData"))
        {
            var dataToDeserialize = PlayerPrefs.GetString("ServerLevelData");
            var data = ConversionUtility.DeserializeFromString<List<KeyValuePair<int, string>>>(dataToDeserialize);
            foreach (var datum in data)
                if (!serverLevelData.ContainsKey(datum.Key))
                    serverLevelData.Add(datum.Key, datum.Value);
        }

        // Unlike the dictionaries, the loved list is replaced wholesale by the stored one.
        if (PlayerPrefs.HasKey("LovedServerLevels"))
        {
            var lovesToDeserialze = PlayerPrefs.GetString("LovedServerLevels");
            lovedServerLevels = ConversionUtility.DeserializeFromString<List<int>>(lovesToDeserialze);
        }

        currentDownloadedLevelData = string.Empty;
    }

    public bool GetLevelCreationFlag()
    {
        return choseToCreate;
    }

    public void SetLevelCreationFlag(bool flagValue)
    {
        choseToCreate = flagValue;
    }

    public string GetCurrentDownloadedLevelData()
    {
        return currentDownloadedLevelData;
    }

    public void SetCurrentDownloadedLevelData(string data)
    {
        currentDownloadedLevelData = data;
    }

    /// <summary>
    /// The unlocks and percentages lists passed in are changed in place: local-only entries are
    /// appended to them. Counters are only ever incremented, so the caller's starting values are
    /// kept. The unlocks, percentages and loves are saved to PlayerPrefs at the end, but level data
    /// is not.
    /// </summary>
    public void MergeServerLevelPlayData(List<KeyValuePair<int, int[]>> unlocks,
        List<KeyValuePair<int, int>> percentages, List<int> loves, ref int secretKeysObtained,
        ref int demonKeysObtained, ref int trophyUnlocks, ref int ghostLevelsCompleted, ref int expEarned)
    {
        // These are snapshot lists of the dictionaries. The int arrays inside are the same objects
        // the dictionaries hold.
        var localUnlocks = serverLevelUnlocks.ToList();
        var localPercentages = serverLevelPercentages.ToList();

        // Union drops duplicates, so a level loved on both sides appears once.
        lovedServerLevels = lovedServerLevels.Union(loves).ToList();

        // These four queries are deferred LINQ. Each one is evaluated again at its ToList and
        // AddRange calls, against the lists as they are at that moment.
        var newUnlocks = from u in unlocks
            where !localUnlocks.Any(u2 => u2.Key == u.Key)
            select u;

        var unlocksToUpdate = from u in localUnlocks
            where !unlocks.Any(u2 => u2.Key == u.Key)
            select u;

        var newPercentages = from p in percentages
            where !localPercentages.Any(p2 => p2.Key == p.Key)
            select p;

        var percentagesToUpdate = from p in localPercentages
            where !percentages.Any(p2 => p2.Key == p.Key)
            select p;

        // After these two AddRange calls, each unlock list holds every key found in either list.
        if (newUnlocks.ToList().Count > 0)
            localUnlocks.AddRange(newUnlocks);

        if (unlocksToUpdate.ToList().Count > 0)
            unlocks.AddRange(unlocksToUpdate);

        // Walks both lists by the same index, using unlocks.Count as the bound. Array.Resize pads
        // with zeros or truncates, so [1,0,1,0,1] becomes [1,0,1,0,1,0,0]. Only a resized local
        // array is written back to serverLevelUnlocks.
        for (var i = 0; i < unlocks.Count; i++)
        {
            if (unlocks[i].Value.Length != 7)
            {
                var fixedArray = unlocks[i].Value;
                Array.Resize(ref fixedArray, 7);
                unlocks[i] = new KeyValuePair<int, int[]>(unlocks[i].Key, fixedArray);
            }

            if (localUnlocks[i].Value.Length != 7)
            {
                var fixedArray = localUnlocks[i].Value;
                Array.Resize(ref fixedArray, 7);
                localUnlocks[i] = new KeyValuePair<int, int[]>(localUnlocks[i].Key, fixedArray);
                serverLevelUnlocks[localUnlocks[i].Key] = fixedArray;
            }
        }

        if (newPercentages.ToList().Count > 0)
            localPercentages.AddRange(newPercentages);

        if (percentagesToUpdate.ToList().Count > 0)
            percentages.AddRange(percentagesToUpdate);

        // For each level and each of slots 0 to 4, a 1 in either the server or the local copy sets
        // that slot to 1 in the stored dictionary.
        for (var i = 0; i < localUnlocks.Count; i++)
        for (var j = 0; j < 5; j++)
        {
            // local clear found
            if (unlocks.First(u => u.Key == localUnlocks[i].Key).Value[j] != 1 && localUnlocks[i].Value[j] != 1)
                continue;

            // Levels known only from the server get a fresh seven-slot array here.
            if (!serverLevelUnlocks.ContainsKey(localUnlocks[i].Key))
                serverLevelUnlocks.Add(localUnlocks[i].Key, new int[7]);

            serverLevelUnlocks[localUnlocks[i].Key][j] = 1;

            // The counters change only when CanMergeLevelData is 1 and slot 5 of the local array
            // is 1. Setting the stored slot above happens either way.
            if (PlayerPrefs.GetInt("CanMergeLevelData") != 1)
                continue;

            if (localUnlocks[i].Value[5] != 1)
                continue;

            // Slot 0 counts as a secret key and slot 1 as a demon key; slots 2 to 4 count as
            // trophies. For example, j of 3 increments trophyUnlocks.
            if (j > 1)
                trophyUnlocks++;
            else if (j == 0)
                secretKeysObtained++;
            else
                demonKeysObtained++;
        }

        // Each local percentage gets a stored entry, which starts at 0 when missing.
        for (var i = 0; i < localPercentages.Count; i++)
        {
            if (!serverLevelPercentages.ContainsKey(localPercentages[i].Key))
                serverLevelPercentages.Add(localPercentages[i].Key, 0);

            // local percentage found
            var serverPercentage = percentages.First(p => p.Key == localPercentages[i].Key).Value;
            // The stored value is raised to the server's only when the local list value is lower.
            // A local 40 against a server 75 stores 75.
            if (localPercentages[i].Value < serverPercentage)
                serverLevelPercentages[localPercentages[i].Key] = serverPercentage;

            // local level completion found
            var levelUnlock = localUnlocks.FirstOrDefault(u => u.Key == localPercentages[i].Key).Value;
            // FirstOrDefault yields a pair with a null Value when no local unlock exists.
            // Experience is granted only when the stored percentage is exactly 100 and slot 5 of
            // the local array is 1.
            if (serverLevelPercentages[localPercentages[i].Key] != 100 || levelUnlock == null || levelUnlock[5] != 1) continue;

            var newRank = levelUnlock[6];

            serverLevelUnlocks[localPercentages[i].Key][6] = newRank;

            // Rank 0 through 6 map to 2, 4, 6, 8, 10, 15 and 20 experience, and ranks 4 to 6 also
            // count a ghost level. For example, rank 5 adds 15 experience and one ghost level,
            // while a rank outside 0 to 6 adds nothing.
            switch (newRank)
            {
                case 0:
                    expEarned += 2;
                    break;
                case 1:
                    expEarned += 4;
                    break;
                case 2:
                    expEarned += 6;
                    break;
                case 3:
                    expEarned += 8;
                    break;
                case 4:
                    expEarned += 10;
                    ghostLevelsCompleted++;
                    break;
                case 5:
                    expEarned += 15;
                    ghostLevelsCompleted++;
                    break;
                case 6:
                    expEarned += 20;
                    ghostLevelsCompleted++;
                    break;
            }
        }

        // The merged dictionaries and the loved list are saved as serialized strings, the same
        // format Start reads back.
        var serializedUnlocks =
            ConversionUtility.SerializeToString(serverLevelUnlocks.ToList());

        PlayerPrefs.SetString("ServerLevelUnlocks", serializedUnlocks);

        var serializedPercentages =
            ConversionUtility.SerializeToString(serverLevelPercentages.ToList());

        PlayerPrefs.SetString("ServerLevelPercentages", serializedPercentages);

        var serializedLoves = ConversionUtility.SerializeToString(lovedServerLevels);

        PlayerPrefs.SetString("LovedServerLevels", serializedLoves);
    }

    /// <summary>
    /// True only when the ID is present in all three dictionaries, which is the state
    /// AddLevelToDownloadLists leaves behind.
    /// </summary>
    public bool HasDownloadedLevel(int ID)
    {
        return serverLevelUnlocks.ContainsKey(ID) && serverLevelPercentages.ContainsKey(ID) &&
               serverLevelData.ContainsKey(ID);
    }

    /// <summary>
    /// ToList builds a new list, but the int arrays in it are the stored ones, so editing an array
    /// changes the kept state.
    /// </summary>
    public List<KeyValuePair<int, int[]>> GetDownloadedLevelUnlocks()
    {
        return serverLevelUnlocks.ToList();
    }

    public List<KeyValuePair<int, int>> GetDownloadedLevelPercentages()
    {
        return serverLevelPercentages.ToList();
    }

    public List<KeyValuePair<int, string>> GetDownloadedLevelData()
    {
        return serverLevelData.ToList();
    }

    public List<int> GetLovedDownloadedLevels()
    {
        // Returns the live list itself, so changes made through it reach the next save.
        return lovedServerLevels;
    }

    public bool LovesThisLevel(int ID)
    {
        return lovedServerLevels.Contains(ID);
    }

    /// <summary>
    /// The getter has a side effect: a missing ID gets a zeroed seven-slot array in memory, which
    /// is not saved to PlayerPrefs here.
    /// </summary>
    public int[] GetDownloadedLevelUnlock(int ID)
    {
        if (!serverLevelUnlocks.ContainsKey(ID))
            serverLevelUnlocks.Add(ID, new[] {0, 0, 0, 0, 0, 0, 0});

        return serverLevelUnlocks[ID];
    }

    /// <summary>
    /// Changes memory only. The new value reaches PlayerPrefs only when a later call serializes the
    /// dictionary, such as MergeServerLevelPlayData or AddLevelToDownloadLists adding another ID.
    /// </summary>
    public void SetDownloadedLevelUnlock(int[] unlocks, int ID)
    {
        if (serverLevelUnlocks.ContainsKey(ID))
            serverLevelUnlocks[ID] = unlocks;
        else
            serverLevelUnlocks.Add(ID, unlocks);
    }

    /// <summary>
    /// Missing IDs are inserted with 0 in memory, in the same way as the unlock getter.
    /// </summary>
    public int GetDownloadedLevelPercentage(int ID)
    {
        if (!serverLevelPercentages.ContainsKey(ID))
            serverLevelPercentages.Add(ID, 0);

        return serverLevelPercentages[ID];
    }

    /// <summary>
    /// Changes memory only, with no PlayerPrefs write.
    /// </summary>
    public void SetDownloadedLevelPercentage(int percentage, int ID)
    {
        if (serverLevelPercentages.ContainsKey(ID))
            serverLevelPercentages[ID] = percentage;
        else
            serverLevelPercentages.Add(ID, percentage);
    }

    /// <summary>
    /// A missing ID is inserted with an empty string, so callers cannot tell an unknown level from
    /// one that has empty data.
    /// </summary>
    public string GetDownloadedLevelDatum(int ID)
    {
        if (!serverLevelData.ContainsKey(ID))
            serverLevelData.Add(ID, string.Empty);

        return serverLevelData[ID];
    }

    /// <summary>
    /// Changes memory only, with no PlayerPrefs write.
    /// </summary>
    public void SetDownloadedLevelDatum(string datum, int ID)
    {
        if (serverLevelData.ContainsKey(ID))
            serverLevelData[ID] = datum;
        else
            serverLevelData.Add(ID, datum);
    }

    /// <summary>
    /// Adding an ID that is already present does nothing. Otherwise the list is saved to
    /// PlayerPrefs at once.
    /// </summary>
    public void AddLevelLove(int ID)
    {
        if (!lovedServerLevels.Contains(ID))
        {
            lovedServerLevels.Add(ID);
            var serialized =
                ConversionUtility.SerializeToString(lovedServerLevels);
            PlayerPrefs.SetString("LovedServerLevels", serialized);
        }
    }

    /// <summary>
    /// Removing an ID that is absent does nothing. Otherwise the new list is saved at once.
    /// </summary>
    public void RemoveLevelLove(int ID)
    {
        if (lovedServerLevels.Contains(ID))
        {
            lovedServerLevels.Remove(ID);
            var serialized =
                ConversionUtility.SerializeToString(lovedServerLevels);
            PlayerPrefs.SetString("LovedServerLevels", serialized);
        }
    }

    public MusicOrganizer GetMusicOrganizer()
    {
        return musicOrganizer;
    }

    /// <summary>
    /// Each dictionary is filled and saved on its own, and only when it lacked the ID. An ID
    /// already in serverLevelData keeps its old string, even when levelData differs.
    /// </summary>
    public void AddLevelToDownloadLists(int ID, string levelData)
    {
        if (!serverLevelUnlocks.ContainsKey(ID))
        {
            serverLevelUnlocks.Add(ID, new[] {0, 0, 0, 0, 0, 0, 0});

            var serializedUnlocks =
                ConversionUtility.SerializeToString(serverLevelUnlocks.ToList());

            PlayerPrefs.SetString("ServerLevelUnlocks", serializedUnlocks);
        }

        if (!serverLevelPercentages.ContainsKey(ID))
        {
            serverLevelPercentages.Add(ID, 0);

            var serializedPercentages =
                ConversionUtility.SerializeToString(serverLevelPercentages.ToList());

            PlayerPrefs.SetString("ServerLevelPercentages", serializedPercentages);
        }

        if (serverLevelData.ContainsKey(ID)) return;

        serverLevelData.Add(ID, levelData);

        var serializedData =
            ConversionUtility.SerializeToString(serverLevelData.ToList());

        PlayerPrefs.SetString("ServerLevelData", serializedData);
    }

    /// <summary>
    /// The flag pairs below only store values. Start resets every one of them to false.
    /// </summary>
    public bool GetLevelProfileReturnFlag()
    {
        return backToLevelProfile;
    }

    public void SetLevelProfileReturnFlag(bool value)
    {
        backToLevelProfile = value;
    }

    public bool GetProfileFromSearchCanvasFlag()
    {
        return profileFromSearchCanvas;
    }

    public void SetProfileFromSearchCanvasFlag(bool value)
    {
        profileFromSearchCanvas = value;
    }

    public bool GetProfileFromRDCanvasFlag()
    {
        return profileFromRDCanvas;
    }

    public void SetProfileFromRDCanvasFlag(bool value)
    {
        profileFromRDCanvas = value;
    }

    public bool GetProfileFromFeaturedCanvasFlag()
    {
        return profileFromFeaturedCanvas;
    }

    public void SetProfileFromFeaturedCanvasFlag(bool value)
    {
        profileFromFeaturedCanvas = value;
    }

    public bool GetProfileFromUserLevelsFlag()
    {
        return profileFromUserLevels;
    }

    public void SetProfileFromUserLevelsFlag(bool value)
    {
        profileFromUserLevels = value;
    }

    public bool GetProfileFromSearchedUsersFlag()
    {
        return profileFromSearchedUsers;
    }

    public void SetProfileFromSearchedUsersFlag(bool value)
    {
        profileFromSearchedUsers = value;
    }

    /// <summary>
    /// True for local area or carrier reachability and false for NotReachable. This checks the
    /// device's connection state only, not whether any server answers.
    /// </summary>
    public bool HasNetworkAccess()
    {
        return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork ||
               Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
    }

    /// <summary>
    /// choseToCreate starts false and changes only through SetLevelCreationFlag.
    /// </summary>
    private bool choseToCreate, connectedToWifi = true;
    private string currentDownloadedLevelData;
    /// <summary>
    /// Keyed by downloaded level ID. The merge treats each array as seven slots: slots 0 to 4 are
    /// flags, slot 5 gates counting, and slot 6 holds a rank from 0 to 6.
    /// </summary>
    private Dictionary<int, int[]> serverLevelUnlocks = new Dictionary<int, int[]>();

    private Dictionary<int, int> serverLevelPercentages = new Dictionary<int, int>();

    private Dictionary<int, string> serverLevelData = new Dictionary<int, string>();
    private List<int> lovedServerLevels = new List<int>();

    /// <summary>
    /// Serialized so it can be assigned in the Unity inspector; nothing in this class assigns it.
    /// </summary>
    [SerializeField]
    private MusicOrganizer musicOrganizer;

    private bool backToLevelProfile;

    //handles whether or not to return to level through search canvas
    private bool profileFromSearchCanvas;

    //handles whether or not to return to level through rd canvas
    private bool profileFromSearchedUsers, profileFromRDCanvas;

    //handles whether or not to return to level through featured canvas
    private bool profileFromFeaturedCanvas;

    //handles whether or not to return to level through user levels
    private bool profileFromUserLevels;
}
