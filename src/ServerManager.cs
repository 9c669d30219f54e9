/*
 * A persistent Unity component that carries the game's traffic with its level server and with a
 * remote song list. At startup it builds the account record's field layout and downloads and
 * parses the song list into lookup tables. After that it uploads, downloads and rates levels, runs
 * registration, login and account sync, and runs level and user searches. Each request is a
 * coroutine over WWW that reports back through a caller-supplied callback. Search results are also
 * kept in shared dictionaries that the getters return. The single accountInfo object is shared by
 * registration, download, merge and upload, so Start must run before any account call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Start marks the root of this object's hierarchy DontDestroyOnLoad, so one instance, with its
/// cached results and account record, outlives scene loads.
/// </summary>
public class ServerManager : ManagerBehaviour<ServerManager> {
    /// <summary>
    /// True from construction until the first PerformDownloadTest call, which Start makes at once;
    /// GetInitializationFlag reports it.
    /// </summary>
    private bool justInitialized;
    /// <summary>
    /// True only while DownloadSongList is waiting on its request; callers can poll it through
    /// GetSongListDownloadingFlag.
    /// </summary>
    private bool downloadingSongList;
    /// <summary>
    /// Set once a song list has been parsed. Later downloads then skip parsing, which keeps
    /// networkSongDictionary.Add from throwing on titles that are already stored.
    /// </summary>
    private bool downloadedSongListData;
    /// <summary>
    /// Raw text of the song list that was accepted. It is empty from Start until the first
    /// successful download.
    /// </summary>
    private string songListData;
    public const string SONG_LIST_URL = "http://www.mediafire.com/file/v6zp84uophq6n09/songlist.txt";
    /// <summary>
    /// Each server page path below is appended to this base with string.Format, and the same base
    /// is passed to the account helper calls.
    /// </summary>
    private const string SERVER_URL = "http://www.levelhub.example";
    /// <summary>
    /// Songs from both parsed blocks share this one dictionary keyed by title, so a title that
    /// appears twice anywhere in the list makes Add throw.
    /// </summary>
    private Dictionary<string, ServerSongEntry> networkSongDictionary;
    /// <summary>
    /// Album names in list order. An album's position in this list is the Album index stored on
    /// each of its songs.
    /// </summary>
    private List<string> tastyNetworkAlbums;
    /// <summary>
    /// Shared by the ID, name, featured, spotlight, recently-downloaded and quick searches. Each of
    /// those clears it first, so a new request discards earlier results, and callbacks receive this
    /// same instance rather than a copy.
    /// </summary>
    private Dictionary<int, ServerLevelEntry> levelSearchResults;
    /// <summary>
    /// Kept apart from levelSearchResults, so a user's level list survives any later general
    /// search.
    /// </summary>
    private Dictionary<int, ServerLevelEntry> userLevelSearchResults;
    /// <summary>
    /// Field list is built in Start. Registration fills it from PlayerPrefs, the download call
    /// fills it from the server, and the merge and upload methods read and rewrite it.
    /// </summary>
    private AS_AccountInfo accountInfo;
    /// <summary>
    /// Handle of the running uniqueness check, kept so StopCheckingFieldUniqueness can stop it.
    /// CheckFieldUniqueness clears it when it finishes.
    /// </summary>
    private IEnumerator usernameCheckCoroutine;
    private IEnumerator registrationCoroutine;
    private IEnumerator loginCoroutine;
    private IEnumerator profileCoroutine;
    /// <summary>
    /// Handle of the latest search coroutine, kept for StopSearching. Only one handle is held, so
    /// starting a search overwrites the handle of an earlier one.
    /// </summary>
    private IEnumerator searchCoroutine;
    /// <summary>
    /// Level numbers whose progress is a best wave. List order defines the index layout of
    /// customInfo.bestWaves, so bestWaves[0] belongs to level 7 and bestWaves[5] to level 18.
    /// </summary>
    private List<int> waveLevels;
    /// <summary>
    /// Level numbers whose progress is a completion percentage. The order defines
    /// customInfo.levelPercentages, so levelPercentages[6] holds level 11.
    /// </summary>
    private List<int> percentageLevels;
    /// <summary>
    /// Unlock IDs counted as secret keys when their unlock flag is set. The merge loops test this
    /// list first, so an ID here is never also counted from the later lists.
    /// </summary>
    private List<int> secretKeyIDs;
    /// <summary>
    /// Unlock IDs counted as demon keys. They are checked only when the ID is not a secret key.
    /// </summary>
    private List<int> demonKeyIDs;
    /// <summary>
    /// Unlock IDs counted as trophies. They are checked last, after the secret and demon lists.
    /// </summary>
    private List<int> trophyIDs;
    /// <summary>
    /// Account search results keyed by the numeric ID field of each returned account.
    /// </summary>
    private Dictionary<int, AS_AccountInfo> userSearchResults;
    /// <summary>
    /// AudioClips cached by name. CacheAudioClip keeps the first clip stored under a name.
    /// </summary>
    private Dictionary<string, AudioClip> cachedClips;
    private bool loadedProfileInfo;
    /// <summary>
    /// EmailSystem component on the same GameObject, fetched in Start; SendActivationEmail forwards
    /// to it.
    /// </summary>
    private EmailSystem emailSystem;
    /// <summary>
    /// This field and the paging fields after it are only stored and returned here, for UI code to
    /// keep page positions across scene loads.
    /// </summary>
    private int currentSearchPage;
    private int totalSearchPages;
    private int currentUserPage;
    private int totalUserPages;
    private int featuredPage;

    /// <summary>
    /// Fills only the fixed ID tables and the clip cache. The collections used by network code are
    /// created in Start, so calling those methods before Start runs finds them null.
    /// </summary>
    public ServerManager() {
        justInitialized = true;
        waveLevels = new List<int> {
            7,
            8,
            9,
            10,
            15,
            18
        };
        percentageLevels = new List<int> {
            1,
            2,
            3,
            4,
            5,
            6,
            11,
            12,
            13,
            14,
            16,
            17,
            19,
            20
        };
        secretKeyIDs = new List<int> {
            8,
            12,
            16,
            20,
            24,
            32,
            36,
            40,
            44,
            58,
            62,
            82,
            87,
            92,
            97,
            104,
            109,
            119,
            124,
            204
        };
        demonKeyIDs = new List<int> {
            63,
            64,
            65,
            66,
            67,
            68,
            69,
            70,
            71,
            72,
            73,
            83,
            88,
            93,
            98,
            105,
            110,
            120,
            125,
            205
        };
        trophyIDs = new List<int> {
            5,
            6,
            7,
            9,
            10,
            11,
            13,
            14,
            15,
            17,
            18,
            19,
            21,
            22,
            23,
            29,
            30,
            31,
            33,
            34,
            35,
            37,
            38,
            39,
            41,
            42,
            43,
            55,
            56,
            57,
            59,
            60,
            61,
            79,
            80,
            81,
            84,
            85,
            86,
            89,
            90,
            91,
            94,
            95,
            96,
            101,
            102,
            103,
            106,
            107,
            108,
            116,
            117,
            118,
            121,
            122,
            123,
            201,
            202,
            203

        };
        // Created here rather than in Start, so clips can be cached even before Start has run.
        cachedClips = new Dictionary<string, AudioClip>();
    }

    /// <summary>
    /// Builds empty result stores and the account field layout, then starts the first song list
    /// download.
    /// </summary>
    private void Start() {
        // Start is the only place this is assigned, so SendActivationEmail depends on this
        // component sitting on the same GameObject.
        emailSystem = GetComponent<EmailSystem>();
        loadedProfileInfo = false;
        // Applied to transform.root because Unity only keeps root GameObjects across loads.
        // Anything parented above this object persists with it.
        DontDestroyOnLoad(transform.root.gameObject);
        songListData = string.Empty;
        tastyNetworkAlbums = new List<string>();
        networkSongDictionary = new Dictionary<string, ServerSongEntry>();
        levelSearchResults = new Dictionary<int, ServerLevelEntry>();
        userLevelSearchResults = new Dictionary<int, ServerLevelEntry>();
        userSearchResults = new Dictionary<int, AS_AccountInfo>();
        usernameCheckCoroutine = null;
        registrationCoroutine = null;
        loginCoroutine = null;
        profileCoroutine = null;
        accountInfo = new AS_AccountInfo();
        // customInfo must exist before registration or a merge writes to its lists and choice
        // fields.
        accountInfo.customInfo = new AS_CustomInfo();
        // The names added here are the keys every later SetFieldValue and GetFieldValue call looks
        // up. Renaming one breaks those lookups without a compile error.
        accountInfo.fields.Add(new AS_MySQLField("ID", AS_MySQLFieldType.Int, true, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("Username", AS_MySQLFieldType.Varchar, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("Password", AS_MySQLFieldType.Varchar, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("Email", AS_MySQLFieldType.Varchar, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("TwitterLink", AS_MySQLFieldType.Varchar, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("YouTubeLink", AS_MySQLFieldType.Varchar, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("TwitchLink", AS_MySQLFieldType.Varchar, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("InstagramLink", AS_MySQLFieldType.Varchar, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("EXP", AS_MySQLFieldType.Int, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("SecretKeys", AS_MySQLFieldType.Int, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("DemonKeys", AS_MySQLFieldType.Int, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("CharactersUnlocked", AS_MySQLFieldType.Int, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("GhostLevelsCompleted", AS_MySQLFieldType.Int, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("TrophiesObtained", AS_MySQLFieldType.Int, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("LevelsFeatured", AS_MySQLFieldType.Int, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("LevelsInSpotlight", AS_MySQLFieldType.Int, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("IsActivated", AS_MySQLFieldType.Bool, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("IsBanned", AS_MySQLFieldType.Bool, false, true, string.Empty));
        accountInfo.fields.Add(new AS_MySQLField("CustomInfo", AS_MySQLFieldType.LongText, false, true, string.Empty));
        // The download starts as soon as Start runs. UI can poll GetSongListDownloadingFlag and
        // GetSongListDataFlag instead of waiting on a callback.
        PerformDownloadTest();
    }

    /// <summary>
    /// Clears justInitialized and starts a song list download. The callback gets
    /// downloadedSongListData, which says whether any list has been parsed so far, not whether this
    /// particular attempt succeeded.
    /// </summary>
    public void PerformDownloadTest(Action<bool> action = null, GameObject loadingSpinner = null) {
        justInitialized = false;
        StartCoroutine(DownloadSongList(action));
    }

    /// <summary>
    /// Coroutine behind PerformDownloadTest. It waits for the request, accepts the text only under
    /// the conditions below, parses it, then reports to the optional callback.
    /// </summary>
    private IEnumerator DownloadSongList(Action<bool> action) {
        downloadingSongList = true;
        WWW songListDownload = new WWW(SONG_LIST_URL);
        // Waits one frame per loop. Waiting stops as soon as reachability is anything other than
        // ReachableViaLocalAreaNetwork, leaving the request unfinished; the same test in the next
        // check then rejects it.
        while (!songListDownload.isDone && Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
            yield return null;
        }
        downloadingSongList = false;
        // The text is accepted only with no request error, still on a local-area connection, and
        // no list parsed before. A repeat call after success leaves the stored list and tables
        // untouched.
        if (songListDownload.error == null && Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork && !downloadedSongListData) {
            songListData = songListDownload.text;
            InitializeSongsFromData();
            // Set only after InitializeSongsFromData returns. A parse that throws ends the
            // coroutine with the flag still false and the callback not invoked.
            downloadedSongListData = true;
        }
        if (action != null) {
            action.Invoke(downloadedSongListData);
        }
    }

    /// <summary>
    /// Expected line layout: a song count N, then N lines of "title#url#bundle#asset", an album
    /// count A, A album names, then for each album a length L followed by L song lines. For
    /// example, the lines "2, s1, s2, 1, X, 3, t1, t2, t3" give two songs without an album, then
    /// album X at index 0 holding t1 to t3.
    /// </summary>
    private void InitializeSongsFromData() {
        // Splitting on \r and \n as well as \r\n, with RemoveEmptyEntries, makes Windows and Unix
        // endings parse alike. It also drops blank lines, so those can't act as separators in the
        // format.
        string[] lines = songListData.Split(new string[] { "\r", "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        int index = 0;
        // The leading count must be an integer string. Convert.ToInt32 throws FormatException
        // otherwise, which aborts the whole parse.
        int count = Convert.ToInt32(lines[index++]);
        // end marks the index one past this block's last song line. With N = 2, songs sit at
        // indices 1 and 2, and the loop leaves index at 3, where the album count is read.
        int end = index + count;
        for (; index < end; ++index) {
            // Only the first four '#' fields are read. Extra fields are ignored, and fewer than
            // four throw IndexOutOfRangeException.
            string[] fields = lines[index].Split('#');
            string name = fields[0];
            string url = fields[1];
            string assetBundle = fields[2];
            string assetName = fields[3];
            // Songs in this first block get no album argument, so their Album stays at the
            // constructor default of -1.
            networkSongDictionary.Add(name, new ServerSongEntry(ServerSongEntry.SongNetwork.Argofox, name, url, assetBundle, assetName));
        }
        // index now points just past the song block. In the example above that is index 3, and the
        // album count read there is 1.
        int albumCount = Convert.ToInt32(lines[index++]);
        end = index + albumCount;
        for (; index < end; ++index) {
            tastyNetworkAlbums.Add(lines[index]);
        }
        // Song blocks for the albums follow the name block in the same order, so albumI ties each
        // song to tastyNetworkAlbums[albumI]. In the example, index 5 holds L = 3 and indices 6 to
        // 8 get album 0.
        for (int albumI = 0; albumI < albumCount; ++albumI) {
            int albumLength = Convert.ToInt32(lines[index++]);
            end = index + albumLength;
            for (; index < end; ++index) {
                string[] fields = lines[index].Split('#');
                string name = fields[0];
                string url = fields[1];
                string assetBundle = fields[2];
                string assetName = fields[3];
                networkSongDictionary.Add(name, new ServerSongEntry(ServerSongEntry.SongNetwork.Tasty, name, url, assetBundle, assetName, albumI));
            }
        }
    }

    public bool GetInitializationFlag() {
        return justInitialized;
    }

    public bool GetSongListDataFlag() {
        return downloadedSongListData;
    }

    public string GetSongListData() {
        return songListData;
    }

    /// <summary>
    /// Titles come back in dictionary enumeration order, which .NET does not specify, so callers
    /// that need a fixed order must sort.
    /// </summary>
    public List<string> GetArgofoxSongNames() {
        var songNames = networkSongDictionary.Where(pair => pair.Value.Network == ServerSongEntry.SongNetwork.Argofox).Select(pair => pair.Value.Title).ToList();
        return songNames;
    }

    /// <summary>
    /// Returns the stored list itself, so a caller that edits it also changes what
    /// GetTastySongNamesForAlbum's indices refer to.
    /// </summary>
    public List<string> GetTastyAlbums() {
        return tastyNetworkAlbums;
    }

    /// <summary>
    /// Filters by network first, then by album index. An index with no songs, including -1 or one
    /// past the last album, yields an empty list.
    /// </summary>
    public List<string> GetTastySongNamesForAlbum(int albumIndex) {
        var tastySongs = networkSongDictionary.Where(pair => pair.Value.Network == ServerSongEntry.SongNetwork.Tasty).ToList();
        var albumsNames = tastySongs.Where(pair => pair.Value.Album == albumIndex).Select(pair => pair.Value.Title).ToList();
        return albumsNames;
    }

    /// <summary>
    /// Returns null for a title not in the list, including every title before the first successful
    /// parse.
    /// </summary>
    public ServerSongEntry GetSongData(string name) {
        return networkSongDictionary.ContainsKey(name) ? networkSongDictionary[name] : null;
    }

    /// <summary>
    /// Public coroutine that the caller must start itself. The callback gets the raw response,
    /// whether the transport had no error, the page-specific success flag and the level ID. For an
    /// update, success means an empty response and the ID passed in is echoed back. For a new
    /// level, success means the response parses as an integer, which becomes the new ID.
    /// </summary>
    public IEnumerator SendLevelDataToDatabase(int ID, string username, string name, string description, int rating, string levelData, int length, string songName, DateTime uploadDate, bool isOnServer, Action<string, bool, bool, int> action) {
        // The "u" pattern yields "yyyy-MM-dd HH:mm:ssZ" without converting time zones, and the
        // en-US culture keeps the digits and separators fixed.
        string dateString = uploadDate.ToString("u", CultureInfo.CreateSpecificCulture("en-US"));
        dateString = dateString.ToLower();
        // After lowercasing, the only z left is the suffix, so cutting at it leaves "yyyy-MM-dd
        // HH:mm:ss" with no zone marker.
        if (dateString.Contains("z")) {
            dateString = dateString.Remove(dateString.IndexOf("z"));
        }
        WWWForm form = new WWWForm();
        form.AddField("idField", ID);
        form.AddField("usernameField", username);
        form.AddField("nameField", name);
        form.AddField("descriptionField", description);
        form.AddField("ratingField", rating);
        form.AddField("levelDataField", levelData);
        form.AddField("lengthField", length);
        form.AddField("songNameField", songName);
        form.AddField("dateField", dateString);
        // isOnServer picks between the update page and the add page. The ID field is sent in both
        // cases.
        string page = isOnServer ? "/rgkoiwjoupdatelevel.php" : "/pgrssabcaddlevel.php";
        string URL = string.Format("{0}{1}", SERVER_URL, page);
        WWW www = new WWW(URL, form);
        yield return www;
        int newLevelID;
        bool success;
        if (isOnServer) {
            newLevelID = ID;
            success = string.IsNullOrEmpty(www.text);
        } else {
            // A non-integer response leaves newLevelID at 0, the default TryParse writes on
            // failure, and success false.
            success = int.TryParse(www.text, out newLevelID);
        }
        // Transport status and page success are reported separately. A reachable server that
        // rejects the level gives true for the second argument and false for the third.
        action.Invoke(www.text, string.IsNullOrEmpty(www.error), success, newLevelID);
    }

    /// <summary>
    /// The callback receives a success flag and the raw response text, which on success is the
    /// level's data string.
    /// </summary>
    public void DownloadLevel(int ID, Action<bool, string> action) {
        StartCoroutine(GetLevelDataFromServer(ID, action));
    }

    private IEnumerator GetLevelDataFromServer(int ID, Action<bool, string> action) {
        WWWForm form = new WWWForm();
        form.AddField("ID", ID);
        WWW www = new WWW(string.Format("{0}/uudgapilnewdownloadlevel.php", SERVER_URL), form);
        yield return www;
        // Success needs no request error and a body other than the exact text "BAD REQUEST". An
        // empty body still counts as success.
        bool success = string.IsNullOrEmpty(www.error) && www.text != "BAD REQUEST";
        action.Invoke(success, www.text);
    }

    /// <summary>
    /// The callback gets whether the rating was accepted and the count the server returned.
    /// </summary>
    public void LoveLevel(int ID, Action<bool, int> action) {
        StartCoroutine(SendTheLevelLove(ID, action));
    }

    private IEnumerator SendTheLevelLove(int ID, Action<bool, int> action) {
        WWWForm form = new WWWForm();
        form.AddField("ID", ID);
        WWW www = new WWW(string.Format("{0}/rzpzounelikelevel.php", SERVER_URL), form);
        yield return www;
        int loves;
        // The server is expected to reply with the updated count. Anything unparsable gives loves
        // = 0, and success becomes false.
        bool converted = int.TryParse(www.text, out loves);
        bool success = string.IsNullOrEmpty(www.error) && converted;
        action.Invoke(success, loves);
    }

    /// <summary>
    /// Starting a second check before the first finishes overwrites the stored handle, so
    /// StopCheckingFieldUniqueness can then reach only the newest one.
    /// </summary>
    public void StartCheckingFieldUniqueness(string fieldName, string fieldValue, string fieldToReturn, Action<string, bool, bool> action) {
        usernameCheckCoroutine = CheckFieldUniqueness(fieldName, fieldValue, fieldToReturn, action);
        StartCoroutine(usernameCheckCoroutine);
    }

    /// <summary>
    /// With no check running this does nothing. Nulling the handle keeps a second call from
    /// stopping an already stopped coroutine.
    /// </summary>
    public void StopCheckingFieldUniqueness() {
        if (usernameCheckCoroutine != null) {
            StopCoroutine(usernameCheckCoroutine);
            usernameCheckCoroutine = null;
        }
    }

    /// <summary>
    /// Stops only the search whose handle was stored last, and does nothing when no search handle
    /// is held.
    /// </summary>
    public void StopSearching() {
        if (searchCoroutine != null) {
            StopCoroutine(searchCoroutine);
            searchCoroutine = null;
        }
    }

    /// <summary>
    /// Asks the server for accounts whose fieldName matches fieldValue and returns fieldToReturn.
    /// The callback gets the value checked, whether the transport succeeded, and whether the
    /// response body was empty; only a reply with no text yields true in the last argument.
    /// </summary>
    private IEnumerator CheckFieldUniqueness(string fieldName, string fieldValue, string fieldToReturn, Action<string, bool, bool> action)
    {
        WWWForm form = new WWWForm();
        form.AddField("fieldNameToCheck", fieldName);
        form.AddField("fieldValueToMatch", fieldValue);
        form.AddField("fieldNameToReturn", fieldToReturn);
        string url = string.Format("{0}/znpuhuiugetsimilaraccounts.php", SERVER_URL);
        Debug.Log(url);
        WWW www = new WWW(url, form);
        yield return www;
        Debug.Log("Error: " + www.error + ", text: " + www.text);
        // The handle is cleared before the callback runs. A callback that starts a new check then
        // keeps its fresh handle instead of having it nulled afterwards.
        usernameCheckCoroutine = null;
        action.Invoke(fieldValue, string.IsNullOrEmpty(www.error), string.IsNullOrEmpty(www.text));
    }

    /// <summary>
    /// Copies the local profile and progress from PlayerPrefs into the shared account record, then
    /// hands it to the registration helper. Missing integer keys read as 0 and missing strings as
    /// empty, as PlayerPrefs returns by default.
    /// </summary>
    public void AttemptToRegister(string username, string password, string email, Action<string> action) {
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "Username", username);
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "Password", password);
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "Email", email);
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "TwitterLink", PlayerPrefs.GetString("UserTwitter"));
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "YouTubeLink", PlayerPrefs.GetString("UserYoutube"));
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "TwitchLink", PlayerPrefs.GetString("UserTwitch"));
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "InstagramLink", PlayerPrefs.GetString("UserInstagram"));
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "EXP", PlayerPrefs.GetInt("Level").ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "SecretKeys", PlayerPrefs.GetInt("SecretKeysUnlocked").ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "DemonKeys", PlayerPrefs.GetInt("SecretDemonKeysUnlocked").ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked").ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "GhostLevelsCompleted", PlayerPrefs.GetInt("GhostLevelsCompleted").ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "TrophiesObtained", PlayerPrefs.GetInt("TrophiesObtained").ToString());
        // New accounts always start with zero featured and spotlight counts and with the activated
        // and banned flags set to "0".
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "LevelsFeatured", "0");
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "LevelsInSpotlight", "0");
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "IsActivated", "0");
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "IsBanned", "0");
        // The raw CustomInfo field starts empty, while the structured progress goes into
        // accountInfo.customInfo below.
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "CustomInfo", string.Empty);
        accountInfo.customInfo.petChoice = PlayerPrefs.GetInt("CurrentPet");
        accountInfo.customInfo.flagChoice = PlayerPrefs.GetInt("CurrentFlag");
        accountInfo.customInfo.characterChoice = PlayerPrefs.GetInt("CurrentCharacter");
        accountInfo.customInfo.boardChoice = PlayerPrefs.GetInt("CurrentBoard");
        accountInfo.customInfo.jetpackChoice = PlayerPrefs.GetInt("CurrentJetpack");
        accountInfo.customInfo.carChoice = PlayerPrefs.GetInt("CurrentFlyingCar");
        accountInfo.customInfo.spaceshipChoice = PlayerPrefs.GetInt("CurrentSpaceship");
        accountInfo.customInfo.outlineColorChoice = PlayerPrefs.GetInt("CurrentOutlineColor");
        // The lists are cleared before refilling, so a second registration attempt doesn't append
        // a second copy of every value.
        accountInfo.customInfo.unlockables.Clear();
        accountInfo.customInfo.levelPercentages.Clear();
        accountInfo.customInfo.bestWaves.Clear();
        accountInfo.customInfo.lovedLevels.Clear();
        // Adds Unlock1 through Unlock205, 205 entries in all, so unlockables[i - 1] holds
        // Unlock{i}. Both merge methods rely on this layout.
        for (int i = 1; i < 206; ++i) {
            int index = i;
            string unlockKey = string.Format("Unlock{0}", index);
            accountInfo.customInfo.unlockables.Add(PlayerPrefs.GetInt(unlockKey));
        }
        // Entries follow waveLevels order, so bestWaves[0] comes from Level7wavebest.
        foreach (int i in waveLevels) {
            int index = i;
            string bestWaveKey = string.Format("Level{0}wavebest", index);
            accountInfo.customInfo.bestWaves.Add(PlayerPrefs.GetInt(bestWaveKey));
        }
        // Entries follow percentageLevels order, so levelPercentages[0] comes from
        // Level1Percentage and levelPercentages[13] from Level20Percentage.
        foreach (int i in percentageLevels) {
            int index = i;
            string bestPctKey = string.Format("Level{0}Percentage", index);
            accountInfo.customInfo.levelPercentages.Add(PlayerPrefs.GetInt(bestPctKey));
        }
        string loveString = PlayerPrefs.GetString("LovedServerLevels");
        // A missing or empty LovedServerLevels string leaves lovedLevels empty instead of passing
        // it to the deserializer.
        if (!string.IsNullOrEmpty(loveString))
        {
            List<int> lovedLevels = ConversionUtility.DeserializeFromString<List<int>>(loveString);
            foreach (int lovedLevel in lovedLevels)
            {
                accountInfo.customInfo.lovedLevels.Add(lovedLevel);
            }
        }
        AS_MySQLFieldMethods.TryToRegister(accountInfo, action, SERVER_URL);
    }

    /// <summary>
    /// Login is delegated entirely to the helper, and the result comes back only through the
    /// callback.
    /// </summary>
    public void AttemptToLogin(string username, string password, Action<string> action) {
        AS_MySQLFieldMethods.TryToLogin(username, password, action, SERVER_URL);
    }

    /// <summary>
    /// Downloads into the shared account record using the stored ID field. GetPlayerID converts
    /// that field, so a non-numeric value there throws before any request is made.
    /// </summary>
    public void AttemptToDownloadAccountInfo(Action<string> action) {
        int playerID = GetPlayerID();
        AS_MySQLFieldMethods.TryToDownload(accountInfo, playerID, action, SERVER_URL);
    }

    /// <summary>
    /// Run after an account download. It folds server progress into PlayerPrefs and the record,
    /// recomputes every derived total, and writes them to both sides without uploading. Social
    /// links go the other way from upload: the server values overwrite the local ones.
    /// </summary>
    public void PerformLoadMerge() {
        int playerID = GetPlayerID();
        PlayerPrefs.SetString("UserTwitter", AS_MySQLFieldMethods.GetFieldValue(accountInfo, "TwitterLink"));
        PlayerPrefs.SetString("UserYoutube", AS_MySQLFieldMethods.GetFieldValue(accountInfo, "YouTubeLink"));
        PlayerPrefs.SetString("UserTwitch", AS_MySQLFieldMethods.GetFieldValue(accountInfo, "TwitchLink"));
        PlayerPrefs.SetString("UserInstagram", AS_MySQLFieldMethods.GetFieldValue(accountInfo, "InstagramLink"));
        // Calculate values
        int secretKeys = 0;
        int demonKeys = 0;
        int trophies = 0;
        int ghostLevels = 0;
        int experience = 0;
        // The character total starts at 25 and gains one per set unlock flag, so three set flags
        // give 28.
        int totalUnlocked = 25;
        // Unlocked characters
        for (int i = 1; i < 206; ++i) {
            int index = i;
            string unlockKey = string.Format("Unlock{0}", index);
            // An unlock counts when either side has it, and then both sides are set to 1. This
            // needs at least 205 server entries; a shorter unlockables list throws
            // ArgumentOutOfRangeException.
            if (PlayerPrefs.GetInt(unlockKey) == 1 || accountInfo.customInfo.unlockables[i - 1] == 1) {
                accountInfo.customInfo.unlockables[i - 1] = 1;
                PlayerPrefs.SetInt(unlockKey, 1);
                ++totalUnlocked;
                // The else-if chain counts each unlock ID toward at most one total: secret key,
                // then demon key, then trophy.
                if (secretKeyIDs.Contains(index)) {
                    ++secretKeys;
                } else if (demonKeyIDs.Contains(index)) {
                    ++demonKeys;
                } else if (trophyIDs.Contains(index)) {
                    ++trophies;
                }
            }
        }
        PlayerPrefs.SetInt("CharactersUnlocked", totalUnlocked);
        // Written both to PlayerPrefs and to the record, so the local and server totals agree
        // after the merge.
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "CharactersUnlocked", totalUnlocked.ToString());
        // Best waves
        for (int i = 0; i < waveLevels.Count; ++i) {
            int index = i;
            string localBestWaveKey = string.Format("Level{0}wavebest", waveLevels[index]);
            string localWave1Key = string.Format("Level{0}wave1", waveLevels[index]);
            string localWave2Key = string.Format("Level{0}wave2", waveLevels[index]);
            string localWave3Key = string.Format("Level{0}wave3", waveLevels[index]);
            int newBestWave;
            int localBestWave = PlayerPrefs.GetInt(localBestWaveKey);
            // Keeps the larger best wave, and a tie keeps the local value. For example, local 8
            // and server 12 makes PlayerPrefs take 12, while local 12 and server 8 makes the
            // record take 12.
            if (localBestWave >= accountInfo.customInfo.bestWaves[index]) {
                newBestWave = localBestWave;
                accountInfo.customInfo.bestWaves[index] = newBestWave;
            } else {
                newBestWave = accountInfo.customInfo.bestWaves[index];
                PlayerPrefs.SetInt(localBestWaveKey, newBestWave);
            }
            // The thresholds are above 4, 9 and 14. A best wave of 12 sets the wave1 and wave2
            // flags but not wave3. These flags are only ever raised here, never cleared.
            if (newBestWave > 4 && PlayerPrefs.GetInt(localWave1Key) == 0) {
                PlayerPrefs.SetInt(localWave1Key, 1);
            }
            if (newBestWave > 9 && PlayerPrefs.GetInt(localWave2Key) == 0) {
                PlayerPrefs.SetInt(localWave2Key, 1);
            }
            if (newBestWave > 14 && PlayerPrefs.GetInt(localWave3Key) == 0) {
                PlayerPrefs.SetInt(localWave3Key, 1);
            }
            // Experience comes from the stored wave3 flag, not from newBestWave, so a flag raised
            // earlier still adds 10. Six wave levels can add at most 60.
            if (PlayerPrefs.GetInt(localWave3Key) == 1) {
                experience += 10;
            }
        }
        // Percentage levels
        for (int i = 0; i < percentageLevels.Count; ++i) {
            int index = i;
            int localLevelValue = percentageLevels[index];
            string localLevelPercentageKey = string.Format("Level{0}Percentage", localLevelValue);
            int newPercentage;
            int localPercentage = PlayerPrefs.GetInt(localLevelPercentageKey);
            // Same rule as waves: the larger percentage wins on both sides, and a tie keeps the
            // local value.
            if (localPercentage < accountInfo.customInfo.levelPercentages[index]) {
                newPercentage = accountInfo.customInfo.levelPercentages[index];
                PlayerPrefs.SetInt(localLevelPercentageKey, newPercentage);
            } else {
                newPercentage = localPercentage;
                accountInfo.customInfo.levelPercentages[index] = newPercentage;
            }
            // Only exactly 100 earns experience. Every level in percentageLevels has a case below,
            // for at most 113 experience in all.
            if (newPercentage == 100) {
                // Levels 12, 13, 17 and 20 also count as ghost levels. For example, level 17 at
                // 100 adds 15 experience and one ghost level.
                switch (localLevelValue) {
                    case 1:
                    case 2:
                        experience += 2;
                        break;
                    case 3:
                    case 4:
                        experience += 4;
                        break;
                    case 5:
                    case 6:
                    case 16:
                        experience += 6;
                        break;
                    case 11:
                    case 14:
                    case 19:
                        experience += 8;
                        break;
                    case 12:
                    case 13:
                        experience += 12;
                        ++ghostLevels;
                        break;
                    case 17:
                        experience += 15;
                        ++ghostLevels;
                        break;
                    case 20:
                        experience += 20;
                        ++ghostLevels;
                        break;
                }
            }
        }
        // GameManager adds server-level progress to the running totals through the ref arguments,
        // so the values stored below include its additions.
        GameManager.Instance.MergeServerLevelPlayData(accountInfo.customInfo.serverLevelUnlocks, accountInfo.customInfo.serverLevelPercentages, accountInfo.customInfo.lovedLevels, ref secretKeys, ref demonKeys, ref trophies, ref ghostLevels, ref experience);
        PlayerPrefs.SetInt("SecretKeysUnlocked", secretKeys);
        PlayerPrefs.SetInt("SecretDemonKeysUnlocked", demonKeys);
        PlayerPrefs.SetInt("GhostLevelsCompleted", ghostLevels);
        PlayerPrefs.SetInt("TrophiesObtained", trophies);
        // The experience total is stored under the "Level" key, which is also what registration
        // reads into the EXP field.
        PlayerPrefs.SetInt("Level", experience);
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "SecretKeys", secretKeys.ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "DemonKeys", demonKeys.ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "GhostLevelsCompleted", ghostLevels.ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "TrophiesObtained", trophies.ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "EXP", experience.ToString());
        // After the merge, customInfo takes GameManager's current lists, so a later upload sends
        // the merged server-level state.
        accountInfo.customInfo.serverLevelUnlocks = GameManager.Instance.GetDownloadedLevelUnlocks();
        accountInfo.customInfo.serverLevelPercentages = GameManager.Instance.GetDownloadedLevelPercentages();
        accountInfo.customInfo.lovedLevels = GameManager.Instance.GetLovedDownloadedLevels();
    }

    /// <summary>
    /// Pushes local state to the server. Unlike the load merge, local links and cosmetic choices
    /// overwrite the record, then progress is merged or rebuilt and TryToUpload is called with the
    /// stored player ID.
    /// </summary>
    public void AttemptToUploadAccountInfo(Action<string> action) {
        int playerID = GetPlayerID();
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "TwitterLink", PlayerPrefs.GetString("UserTwitter"));
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "YouTubeLink", PlayerPrefs.GetString("UserYoutube"));
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "TwitchLink", PlayerPrefs.GetString("UserTwitch"));
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "InstagramLink", PlayerPrefs.GetString("UserInstagram"));
        accountInfo.customInfo.petChoice = PlayerPrefs.GetInt("CurrentPet");
        accountInfo.customInfo.flagChoice = PlayerPrefs.GetInt("CurrentFlag");
        accountInfo.customInfo.characterChoice = PlayerPrefs.GetInt("CurrentCharacter");
        accountInfo.customInfo.boardChoice = PlayerPrefs.GetInt("CurrentBoard");
        accountInfo.customInfo.jetpackChoice = PlayerPrefs.GetInt("CurrentJetpack");
        accountInfo.customInfo.carChoice = PlayerPrefs.GetInt("CurrentFlyingCar");
        accountInfo.customInfo.spaceshipChoice = PlayerPrefs.GetInt("CurrentSpaceship");
        accountInfo.customInfo.outlineColorChoice = PlayerPrefs.GetInt("CurrentOutlineColor");
        // Calculate values
        int secretKeys = 0;
        int demonKeys = 0;
        int trophies = 0;
        int ghostLevels = 0;
        int experience = 0;
        int totalUnlocked = 25;
        // A value of 0 or a missing key first copies GameManager's server-level lists into
        // customInfo and switches to merge mode. The append branches below run only when the pref
        // holds something other than 0 or 1 and no list was trimmed.
        int giveMerge = PlayerPrefs.GetInt("CanMergeLevelData");
        if (giveMerge == 0) {
            accountInfo.customInfo.serverLevelUnlocks = GameManager.Instance.GetDownloadedLevelUnlocks();
            accountInfo.customInfo.serverLevelPercentages = GameManager.Instance.GetDownloadedLevelPercentages();
            accountInfo.customInfo.lovedLevels = GameManager.Instance.GetLovedDownloadedLevels();
            giveMerge = 1;
        }
        // Lists longer than their tables are cut back to 205 unlocks, six waves and fourteen
        // percentages, which keeps the index-based merge aligned and forces merge mode.
        if (accountInfo.customInfo.unlockables.Count > 205) {
            int removeCount = accountInfo.customInfo.unlockables.Count - 205;
            accountInfo.customInfo.unlockables.RemoveRange(205, removeCount);
            giveMerge = 1;
        }
        if (accountInfo.customInfo.bestWaves.Count > waveLevels.Count) {
            int removeCount = accountInfo.customInfo.bestWaves.Count - waveLevels.Count;
            accountInfo.customInfo.bestWaves.RemoveRange(waveLevels.Count, removeCount);
            giveMerge = 1;
        }
        if (accountInfo.customInfo.levelPercentages.Count > percentageLevels.Count) {
            int removeCount = accountInfo.customInfo.levelPercentages.Count - percentageLevels.Count;
            accountInfo.customInfo.levelPercentages.RemoveRange(percentageLevels.Count, removeCount);
            giveMerge = 1;
        }
        // Unlocked characters
        for (int i = 1; i < 206; ++i) {
            int index = i;
            string unlockKey = string.Format("Unlock{0}", index);
            if (giveMerge == 1) {
                // Merge mode uses the same OR rule as PerformLoadMerge: a flag set on either side
                // becomes 1 on both.
                if (PlayerPrefs.GetInt(unlockKey) == 1 || accountInfo.customInfo.unlockables[i-1] == 1) {
                    accountInfo.customInfo.unlockables[i-1] = 1;
                    PlayerPrefs.SetInt(unlockKey, 1);
                    ++totalUnlocked;
                    if (secretKeyIDs.Contains(index)) {
                        ++secretKeys;
                    } else if (demonKeyIDs.Contains(index)) {
                        ++demonKeys;
                    } else if (trophyIDs.Contains(index)) {
                        ++trophies;
                    }
                }
            } else {
                // The append path builds unlockables from local flags by adding, so the list grows
                // by 205 entries on this path.
                int checkValue = PlayerPrefs.GetInt(unlockKey);
                accountInfo.customInfo.unlockables.Add(checkValue);
                if (checkValue == 1) {
                    ++totalUnlocked;
                    if (secretKeyIDs.Contains(index)) {
                        ++secretKeys;
                    } else if (demonKeyIDs.Contains(index)) {
                        ++demonKeys;
                    } else if (trophyIDs.Contains(index)) {
                        ++trophies;
                    }
                }
            }
        }
        PlayerPrefs.SetInt("CharactersUnlocked", totalUnlocked);
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "CharactersUnlocked", totalUnlocked.ToString());
        // Best waves
        for (int i = 0; i < waveLevels.Count; ++i) {
            int index = i;
            string localBestWaveKey = string.Format("Level{0}wavebest", waveLevels[index]);
            string localWave1Key = string.Format("Level{0}wave1", waveLevels[index]);
            string localWave2Key = string.Format("Level{0}wave2", waveLevels[index]);
            string localWave3Key = string.Format("Level{0}wave3", waveLevels[index]);
            int newBestWave;
            int localBestWave = PlayerPrefs.GetInt(localBestWaveKey);
            int localWave3 = PlayerPrefs.GetInt(localWave3Key);
            // In merge mode the larger best wave wins as in PerformLoadMerge. In append mode the
            // local value is taken and appended to bestWaves.
            if (giveMerge == 1) {
                if (localBestWave >= accountInfo.customInfo.bestWaves[index]) {
                    newBestWave = localBestWave;
                    accountInfo.customInfo.bestWaves[index] = newBestWave;
                } else {
                    newBestWave = accountInfo.customInfo.bestWaves[index];
                    PlayerPrefs.SetInt(localBestWaveKey, newBestWave);
                }
            } else {
                newBestWave = localBestWave;
                accountInfo.customInfo.bestWaves.Add(localBestWave);
            }
            if (newBestWave > 4 && PlayerPrefs.GetInt(localWave1Key) == 0) {
                PlayerPrefs.SetInt(localWave1Key, 1);
            }
            if (newBestWave > 9 && PlayerPrefs.GetInt(localWave2Key) == 0) {
                PlayerPrefs.SetInt(localWave2Key, 1);
            }
            if (newBestWave > 14 && PlayerPrefs.GetInt(localWave3Key) == 0) {
                PlayerPrefs.SetInt(localWave3Key, 1);
            }
            // Experience again follows the stored wave3 flag, so an earlier completion keeps its
            // 10 points whichever branch ran.
            if (PlayerPrefs.GetInt(localWave3Key) == 1) {
                experience += 10;
            }
        }
        // Percentage levels
        for (int i = 0; i < percentageLevels.Count; ++i) {
            int index = i;
            int localLevelValue = percentageLevels[index];
            string localLevelPercentageKey = string.Format("Level{0}Percentage", localLevelValue);
            int newPercentage;
            int localPercentage = PlayerPrefs.GetInt(localLevelPercentageKey);
            // Merge mode keeps the larger percentage on both sides. Append mode copies the local
            // value into the next slot of levelPercentages.
            if (giveMerge == 1) {
                if (localPercentage < accountInfo.customInfo.levelPercentages[index]) {
                    newPercentage = accountInfo.customInfo.levelPercentages[index];
                    PlayerPrefs.SetInt(localLevelPercentageKey, newPercentage);
                } else {
                    newPercentage = localPercentage;
                    accountInfo.customInfo.levelPercentages[index] = newPercentage;
                }
            } else {
                newPercentage = localPercentage;
                accountInfo.customInfo.levelPercentages.Add(newPercentage);
            }
            // Same experience and ghost-level table as PerformLoadMerge, so both methods produce
            // the same totals from the same progress.
            if (newPercentage == 100) {
                switch (localLevelValue) {
                    case 1:
                    case 2:
                        experience += 2;
                        break;
                    case 3:
                    case 4:
                        experience += 4;
                        break;
                    case 5:
                    case 6:
                    case 16:
                        experience += 6;
                        break;
                    case 11:
                    case 14:
                    case 19:
                        experience += 8;
                        break;
                    case 12:
                    case 13:
                        experience += 12;
                        ++ghostLevels;
                        break;
                    case 17:
                        experience += 15;
                        ++ghostLevels;
                        break;
                    case 20:
                        experience += 20;
                        ++ghostLevels;
                        break;
                }
            }
        }
        // GameManager's additions are made before the totals are written, as in PerformLoadMerge.
        GameManager.Instance.MergeServerLevelPlayData(accountInfo.customInfo.serverLevelUnlocks, accountInfo.customInfo.serverLevelPercentages, accountInfo.customInfo.lovedLevels, ref secretKeys, ref demonKeys, ref trophies, ref ghostLevels, ref experience);
        PlayerPrefs.SetInt("SecretKeysUnlocked", secretKeys);
        PlayerPrefs.SetInt("SecretDemonKeysUnlocked", demonKeys);
        PlayerPrefs.SetInt("GhostLevelsCompleted", ghostLevels);
        PlayerPrefs.SetInt("TrophiesObtained", trophies);
        PlayerPrefs.SetInt("Level", experience);
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "SecretKeys", secretKeys.ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "DemonKeys", demonKeys.ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "GhostLevelsCompleted", ghostLevels.ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "TrophiesObtained", trophies.ToString());
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "EXP", experience.ToString());
        accountInfo.customInfo.serverLevelUnlocks = GameManager.Instance.GetDownloadedLevelUnlocks();
        accountInfo.customInfo.serverLevelPercentages = GameManager.Instance.GetDownloadedLevelPercentages();
        accountInfo.customInfo.lovedLevels = GameManager.Instance.GetLovedDownloadedLevels();
        // The upload happens only after all PlayerPrefs writes, so local state is already merged
        // even if the request fails.
        AS_MySQLFieldMethods.TryToUpload(accountInfo, playerID, action, SERVER_URL);
    }

    /// <summary>
    /// The keys are the field names added in Start, such as "Username" or "EXP".
    /// </summary>
    public string GetAccountInfoAtFieldValue(string fieldKey) {
        return AS_MySQLFieldMethods.GetFieldValue(accountInfo, fieldKey);
    }

    public int GetPlayerID() {
        // Convert.ToInt32 throws FormatException if the stored ID field is not a numeric string.
        return Convert.ToInt32(AS_MySQLFieldMethods.GetFieldValue(accountInfo, "ID"));
    }

    public void SetPlayerID(int ID) {
        // Stored as text because the record keeps every field value as a string.
        AS_MySQLFieldMethods.SetFieldValue(accountInfo, "ID", ID.ToString());
    }

    /// <summary>
    /// Both search overloads share searchCoroutine and levelSearchResults, so a new search replaces
    /// the stored handle and clears the results.
    /// </summary>
    public void SearchForLevel(int ID, string difficultyFilters, string timeFilters, Action<Dictionary<int, ServerLevelEntry>> action) {
        searchCoroutine = PerformDatabaseLevelSearch(ID, difficultyFilters, timeFilters, action);
        StartCoroutine(searchCoroutine);
    }

    public void SearchForLevel(string name, string difficultyFilters, string timeFilters, Action<Dictionary<int, ServerLevelEntry>> action) {
        searchCoroutine = PerformDatabaseLevelSearch(name, difficultyFilters, timeFilters, action);
        StartCoroutine(searchCoroutine);
    }

    /// <summary>
    /// Each '|'-separated record has '*'-separated fields: 0 the ID, 1 the Username property, 2
    /// Name, 3 Description, 4 rating, 5 to 8 four flags, 9 downloads, 10 likes, 11 length, 12
    /// version, 13 song name and 14 upload date. The entry's LevelData is left empty.
    /// </summary>
    private IEnumerator PerformDatabaseLevelSearch(int ID, string difficultyFilters, string timeFilters, Action<Dictionary<int, ServerLevelEntry>> action) {
        levelSearchResults.Clear();
        WWWForm form = new WWWForm();
        form.AddField("fieldNameToCheck", "ID");
        form.AddField("fieldValueToMatch", ID);
        form.AddField("Difficulties", difficultyFilters);
        form.AddField("Times", timeFilters);
        string url = string.Format("{0}/tbtlwjcgnewgetlevels.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        if (string.IsNullOrEmpty(www.error)) {
            string allLevels = www.text;
            if (!string.IsNullOrEmpty(allLevels)) {
                // RemoveEmptyEntries drops the empty piece after a trailing '|'. Text fields that
                // contain '|' or '*' would shift every later field.
                string[] levels = allLevels.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < levels.Length; ++i) {
                    string[] levelData = levels[i].Split('*');
                    int ID2 = Convert.ToInt32(levelData[0]);
                    string name = levelData[1];
                    string desc = levelData[2];
                    string levelData2 = levelData[3];
                    int rating = Convert.ToInt32(levelData[4]);
                    // Only the exact text "1" gives true. Any other value, including "true", maps
                    // to false.
                    bool featured = Convert.ToBoolean(levelData[5] == "1" ? "true" : "false");
                    bool prevFeatured = Convert.ToBoolean(levelData[6] == "1" ? "true" : "false");
                    bool spotlight = Convert.ToBoolean(levelData[7] == "1" ? "true" : "false");
                    bool prevSpotlight = Convert.ToBoolean(levelData[8] == "1" ? "true" : "false");
                    string username = string.Empty;
                    int downloads = Convert.ToInt32(levelData[9]);
                    int likes = Convert.ToInt32(levelData[10]);
                    int length = Convert.ToInt32(levelData[11]);
                    int version = Convert.ToInt32(levelData[12]);
                    string songName = levelData[13];
                    // Convert.ToDateTime parses with the current culture, so the date string must
                    // follow that culture's format.
                    DateTime uploadDate = Convert.ToDateTime(levelData[14]);
                    bool flagNewSerializer = false;
                    levelSearchResults.Add(ID, new ServerLevelEntry(ID, name, desc, levelData2, rating, featured, prevFeatured, spotlight, prevSpotlight, username, downloads, likes, length, version, songName, uploadDate, flagNewSerializer));
                }
            }
            // The callback receives the shared dictionary, which the next search will clear.
            action(levelSearchResults);
        } else {
            // On a transport error, a no-connection notice is shown by loading the DialogBox scene
            // additively, and the callback gets null, so callers must handle a null result.
            DialogManager.Instance.SetDecisionFlag(false);
            DialogManager.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
            action(null);
        }
        searchCoroutine = null;
    }

    /// <summary>
    /// Name search parses the same record layout, then sorts the results newest first before
    /// storing them.
    /// </summary>
    private IEnumerator PerformDatabaseLevelSearch(string name, string difficultyFilters, string timeFilters, Action<Dictionary<int, ServerLevelEntry>> action) {
        levelSearchResults.Clear();
        WWWForm form = new WWWForm();
        form.AddField("fieldNameToCheck", "Name");
        form.AddField("fieldValueToMatch", name);
        form.AddField("Difficulties", difficultyFilters);
        form.AddField("Times", timeFilters);
        string url = string.Format("{0}/tbtlwjcgnewgetlevels.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        if (string.IsNullOrEmpty(www.error)) {
            string allLevels = www.text;
            if (!string.IsNullOrEmpty(allLevels)) {
                // Collected in a list first, because the same ID can appear more than once and the
                // dictionary can't hold duplicates.
                List<KeyValuePair<int, ServerLevelEntry>> tempList = new List<KeyValuePair<int, ServerLevelEntry>>();
                string[] levels = allLevels.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < levels.Length; ++i) {
                    string[] levelData = levels[i].Split('*');
                    int ID2 = Convert.ToInt32(levelData[0]);
                    string name2 = levelData[1];
                    string desc = levelData[2];
                    string levelData2 = levelData[3];
                    int rating = Convert.ToInt32(levelData[4]);
                    bool featured = Convert.ToBoolean(levelData[5] == "1" ? "true" : "false");
                    bool prevFeatured = Convert.ToBoolean(levelData[6] == "1" ? "true" : "false");
                    bool spotlight = Convert.ToBoolean(levelData[7] == "1" ? "true" : "false");
                    bool prevSpotlight = Convert.ToBoolean(levelData[8] == "1" ? "true" : "false");
                    string username = string.Empty;
                    int downloads = Convert.ToInt32(levelData[9]);
                    int likes = Convert.ToInt32(levelData[10]);
                    int length = Convert.ToInt32(levelData[11]);
                    int version = Convert.ToInt32(levelData[12]);
                    string songName = levelData[13];
                    DateTime uploadDate = Convert.ToDateTime(levelData[14]);
                    bool flagNewSerializer = false;
                    ServerLevelEntry entry = new ServerLevelEntry(ID2, name2, desc, levelData2, rating, featured, prevFeatured, spotlight, prevSpotlight, username, downloads, likes, length, version, songName, uploadDate, flagNewSerializer);
                    KeyValuePair<int, ServerLevelEntry> pair = new KeyValuePair<int, ServerLevelEntry>(ID2, entry);
                    tempList.Add(pair);
                }
                // For duplicate IDs, only the first after sorting is kept, which is the newest
                // upload. For example, two records with ID 5 keep the later-dated one.
                tempList = tempList.OrderByDescending((pair) => pair.Value.UploadDate).ToList();
                foreach (var pair in tempList) {
                    if (!levelSearchResults.ContainsKey(pair.Key)) {
                        levelSearchResults.Add(pair.Key, pair.Value);
                    }
                }
            }
            action(levelSearchResults);
        } else {
            DialogManager.Instance.SetDecisionFlag(false);
            DialogManager.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
            action(null);
        }
        searchCoroutine = null;
    }

    /// <summary>
    /// Both user search overloads share searchCoroutine and userSearchResults.
    /// </summary>
    public void SearchForUser(int ID, Action<Dictionary<int, AS_AccountInfo>> action) {
        searchCoroutine = PerformDatabaseUserSearch(ID, action);
        StartCoroutine(searchCoroutine);
    }

    public void SearchForUser(string username, Action<Dictionary<int, AS_AccountInfo>> action) {
        searchCoroutine = PerformDatabaseUserSearch(username, action);
        StartCoroutine(searchCoroutine);
    }

    /// <summary>
    /// Each '|'-separated account record is converted into an AS_AccountInfo, its custom info is
    /// unpacked, and it is keyed by its ID field.
    /// </summary>
    private IEnumerator PerformDatabaseUserSearch(int ID, Action<Dictionary<int, AS_AccountInfo>> action) {
        userSearchResults.Clear();
        WWWForm form = new WWWForm();
        form.AddField("fieldNameToCheck", "ID");
        form.AddField("fieldValueToMatch", ID);
        string url = string.Format("{0}/irbarriusearchforuser.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        if (string.IsNullOrEmpty(www.error)) {
            string serverUsersString = www.text;
            if (!string.IsNullOrEmpty(serverUsersString)) {
                string[] userEntries = serverUsersString.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < userEntries.Length; ++i) {
                    AS_AccountInfo info = AS_Methods.ToAccountInfo(userEntries[i]);
                    AS_MySQLFieldMethods.DeSerializeCustomInfo(info);
                    userSearchResults.Add(Convert.ToInt32(AS_MySQLFieldMethods.GetFieldValue(info, "ID")), info);
                }
            }
            action(userSearchResults);
        } else {
            DialogManager.Instance.SetDecisionFlag(false);
            DialogManager.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
            action(null);
        }
        searchCoroutine = null;
    }

    private IEnumerator PerformDatabaseUserSearch(string username, Action<Dictionary<int, AS_AccountInfo>> action) {
        userSearchResults.Clear();
        WWWForm form = new WWWForm();
        form.AddField("fieldNameToCheck", "Username");
        form.AddField("fieldValueToMatch", username);
        string url = string.Format("{0}/irbarriusearchforuser.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        // The body is read before the error check, but it is used only when the request had no
        // error.
        string serverUsersString = www.text;
        if (string.IsNullOrEmpty(www.error)) {
            if (!string.IsNullOrEmpty(serverUsersString)) {
                List<KeyValuePair<int, AS_AccountInfo>> entries = new List<KeyValuePair<int, AS_AccountInfo>>();
                string[] userEntries = serverUsersString.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < userEntries.Length; ++i) {
                    AS_AccountInfo info = AS_Methods.ToAccountInfo(userEntries[i]);
                    AS_MySQLFieldMethods.DeSerializeCustomInfo(info);
                    var accountID = Convert.ToInt32(AS_MySQLFieldMethods.GetFieldValue(info, "ID"));
                    var pair = new KeyValuePair<int, AS_AccountInfo>(accountID, info);
                    entries.Add(pair);
                }
                // Sorts by username with the default string comparer before storing. Duplicate IDs
                // keep the first in that order.
                entries = entries.OrderBy((pair) => AS_MySQLFieldMethods.GetFieldValue(pair.Value, "Username")).ToList();
                foreach (var pair in entries) {
                    if (!userSearchResults.ContainsKey(pair.Key)) {
                        userSearchResults.Add(pair.Key, pair.Value);
                    }
                }
            }
            action(userSearchResults);
        } else {
            DialogManager.Instance.SetDecisionFlag(false);
            DialogManager.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
            action(null);
        }
        searchCoroutine = null;
    }

    public void GetFeaturedLevels(Action<Dictionary<int, ServerLevelEntry>> action) {
        StartCoroutine(GetFeaturedLevelsFromDatabase(action));
    }

    /// <summary>
    /// Sends CurrentlyFeatured with "~" as the match value and parses the reply in the same record
    /// layout as the other level searches.
    /// </summary>
    private IEnumerator GetFeaturedLevelsFromDatabase(Action<Dictionary<int, ServerLevelEntry>> action) {
        levelSearchResults.Clear();
        WWWForm form = new WWWForm();
        form.AddField("fieldNameToCheck", "CurrentlyFeatured");
        form.AddField("fieldValueToMatch", "~");
        string url = string.Format("{0}/tbtlwjcgnewgetlevels.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        if (string.IsNullOrEmpty(www.error)) {
            string allLevels = www.text;
            if (!string.IsNullOrEmpty(allLevels)) {
                string[] levels = allLevels.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < levels.Length; ++i) {
                    string[] levelData = levels[i].Split('*');
                    int ID = Convert.ToInt32(levelData[0]);
                    string name = levelData[1];
                    string desc = levelData[2];
                    string levelData2 = levelData[3];
                    int rating = Convert.ToInt32(levelData[4]);
                    bool featured = Convert.ToBoolean(levelData[5] == "1" ? "true" : "false");
                    bool prevFeatured = Convert.ToBoolean(levelData[6] == "1" ? "true" : "false");
                    bool spotlight = Convert.ToBoolean(levelData[7] == "1" ? "true" : "false");
                    bool prevSpotlight = Convert.ToBoolean(levelData[8] == "1" ? "true" : "false");
                    string username = string.Empty;
                    int downloads = Convert.ToInt32(levelData[9]);
                    int likes = Convert.ToInt32(levelData[10]);
                    int length = Convert.ToInt32(levelData[11]);
                    int version = Convert.ToInt32(levelData[12]);
                    string songName = levelData[13];
                    DateTime uploadDate = Convert.ToDateTime(levelData[14]);
                    bool flagNewSerializer = false;
                    levelSearchResults.Add(ID, new ServerLevelEntry(ID, name, desc, levelData2, rating, featured, prevFeatured, spotlight, prevSpotlight, username, downloads, likes, length, version, songName, uploadDate, flagNewSerializer));
                }
            }
            action(levelSearchResults);
        } else {
            DialogManager.Instance.SetDecisionFlag(false);
            DialogManager.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
            action(null);
        }
    }

    public void CheckForNewFeaturedLevels(Action<bool, List<int>> action) {
        StartCoroutine(DownloadFeaturedIDs(action));
    }

    /// <summary>
    /// Fetches the current featured IDs and compares them with the list saved in PlayerPrefs. The
    /// callback gets whether any ID is new and the full ID list.
    /// </summary>
    private IEnumerator DownloadFeaturedIDs(Action<bool, List<int>> action) {
        WWWForm form = new WWWForm();
        form.AddField("fieldNameToCheck", "CurrentlyFeatured");
        string url = string.Format("{0}/abthyabtgetfeaturedids.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        if (string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(www.text)) {
            // Any parse or deserialize failure is caught and ignored, so the callback is not
            // invoked. An error or an empty response skips the callback as well.
            try {
                string[] ids = www.text.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                List<int> intIDs = new List<int>();
                foreach (string id in ids) {
                    intIDs.Add(Convert.ToInt32(id));
                }
                bool foundNewFeaturedLevels;
                // The result is true when at least one server ID is missing from the saved list.
                // For example, saved [4, 9] against server [4, 9, 12] leaves [12], so it reports
                // true. The saved list is only read here, not updated.
                if (PlayerPrefs.HasKey("FeaturedList")) {
                    List<int> savedIDs = ConversionUtility.NewDeserializeFromString<List<int>>(PlayerPrefs.GetString("FeaturedList"));
                    var diff = intIDs.Where((ID) => !savedIDs.Any((id) => ID == id)).ToList();
                    foundNewFeaturedLevels = diff.Count > 0;
                } else {
                    // The first check stores the current IDs and reports nothing new, so only
                    // later changes are flagged.
                    foundNewFeaturedLevels = false;
                    string serializedIDs = ConversionUtility.NewSerializeToString(intIDs);
                    PlayerPrefs.SetString("FeaturedList", serializedIDs);
                }
                action(foundNewFeaturedLevels, intIDs);
            } catch {
            }
        }
    }

    public void GetSpotlightLevel() {
        StartCoroutine(GetSpotlightLevelFromDatabase());
    }

    /// <summary>
    /// Fills levelSearchResults with the spotlight levels, but takes no callback. Callers read the
    /// result through GetLevelSearchResults or GetLevelDataByID once it has finished.
    /// </summary>
    private IEnumerator GetSpotlightLevelFromDatabase()
    {
        levelSearchResults.Clear();
        WWWForm form = new WWWForm();
        form.AddField("fieldNameToCheck", "CurrentlyInSpotlight");
        form.AddField("fieldValueToMatch", "~");
        string url = string.Format("{0}/tbtlwjcgnewgetlevels.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        if (string.IsNullOrEmpty(www.error)) {
            string allLevels = www.text;
            if (!string.IsNullOrEmpty(allLevels)) {
                string[] levels = allLevels.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < levels.Length; ++i) {
                    string[] levelData = levels[i].Split('*');
                    int ID = Convert.ToInt32(levelData[0]);
                    string name = levelData[1];
                    string desc = levelData[2];
                    string levelData2 = levelData[3];
                    int rating = Convert.ToInt32(levelData[4]);
                    bool featured = Convert.ToBoolean(levelData[5] == "1" ? "true" : "false");
                    bool prevFeatured = Convert.ToBoolean(levelData[6] == "1" ? "true" : "false");
                    bool spotlight = Convert.ToBoolean(levelData[7] == "1" ? "true" : "false");
                    bool prevSpotlight = Convert.ToBoolean(levelData[8] == "1" ? "true" : "false");
                    string username = string.Empty;
                    int downloads = Convert.ToInt32(levelData[9]);
                    int likes = Convert.ToInt32(levelData[10]);
                    int length = Convert.ToInt32(levelData[11]);
                    int version = Convert.ToInt32(levelData[12]);
                    string songName = levelData[13];
                    DateTime uploadDate = Convert.ToDateTime(levelData[14]);
                    bool flagNewSerializer = false;
                    levelSearchResults.Add(ID, new ServerLevelEntry(ID, name, desc, levelData2, rating, featured, prevFeatured, spotlight, prevSpotlight, username, downloads, likes, length, version, songName, uploadDate, flagNewSerializer));
                }
            }
        } else {
            DialogManager.Instance.SetDecisionFlag(false);
            DialogManager.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }

    public void GetRecentlyDownloadedLevels(List<int> IDs, Action<Dictionary<int, ServerLevelEntry>> action) {
        StartCoroutine(GetRecentlyDownloadedLevelsFromDatabase(IDs, action));
    }

    /// <summary>
    /// Looks up the given level IDs and stores them in levelSearchResults. On failure, only the
    /// dialog is shown and the callback is not invoked.
    /// </summary>
    private IEnumerator GetRecentlyDownloadedLevelsFromDatabase(List<int> IDs, Action<Dictionary<int, ServerLevelEntry>> action) {
        levelSearchResults.Clear();
        WWWForm form = new WWWForm();
        string levelIDs = string.Empty;
        // The IDs are joined with '|' and no trailing separator, so [3, 7, 9] becomes "3|7|9" and
        // an empty list becomes an empty string.
        for (int i = 0; i < IDs.Count; ++i) {
            levelIDs += IDs[i].ToString();
            if (i < IDs.Count - 1) { levelIDs += "|"; }
        }
        form.AddField("fieldNameToCheck", "RecentlyDownloaded");
        form.AddField("fieldValueToMatch", levelIDs);
        string url = string.Format("{0}/tbtlwjcgnewgetlevels.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        if (string.IsNullOrEmpty(www.error)) {
            string allLevels = www.text;
            if (!string.IsNullOrEmpty(allLevels)) {
                string[] levels = allLevels.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < levels.Length; ++i) {
                    string[] levelData = levels[i].Split('*');
                    int ID2 = Convert.ToInt32(levelData[0]);
                    string name = levelData[1];
                    string desc = levelData[2];
                    string levelData2 = levelData[3];
                    int rating = Convert.ToInt32(levelData[4]);
                    bool featured = Convert.ToBoolean(levelData[5] == "1" ? "true" : "false");
                    bool prevFeatured = Convert.ToBoolean(levelData[6] == "1" ? "true" : "false");
                    bool spotlight = Convert.ToBoolean(levelData[7] == "1" ? "true" : "false");
                    bool prevSpotlight = Convert.ToBoolean(levelData[8] == "1" ? "true" : "false");
                    string username = string.Empty;
                    int downloads = Convert.ToInt32(levelData[9]);
                    int likes = Convert.ToInt32(levelData[10]);
                    int length = Convert.ToInt32(levelData[11]);
                    int version = Convert.ToInt32(levelData[12]);
                    string songName = levelData[13];
                    DateTime uploadDate = Convert.ToDateTime(levelData[14]);
                    bool flagNewSerializer = false;
                    levelSearchResults.Add(ID2, new ServerLevelEntry(ID2, name, desc, levelData2, rating, featured, prevFeatured, spotlight, prevSpotlight, username, downloads, likes, length, version, songName, uploadDate, flagNewSerializer));
                }
            }
            action(levelSearchResults);
        } else {
            DialogManager.Instance.SetDecisionFlag(false);
            DialogManager.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }

    public void QuickSearchLevels(int choice, Action<Dictionary<int, ServerLevelEntry>> action) {
        searchCoroutine = PerformLevelQuickSearch(choice, action);
        StartCoroutine(searchCoroutine);
    }

    /// <summary>
    /// Requests every level with an empty name and empty filters, then ranks the results locally.
    /// Choice 0 sorts by downloads, 1 by likes, 2 keeps up to ten of this week's uploads by
    /// downloads, and any other value picks up to ten at random.
    /// </summary>
    private IEnumerator PerformLevelQuickSearch(int choice, Action<Dictionary<int, ServerLevelEntry>> action) {
        levelSearchResults.Clear();
        WWWForm form = new WWWForm();
        form.AddField("fieldNameToCheck", "Name");
        form.AddField("fieldValueToMatch", string.Empty);
        form.AddField("Difficulties", string.Empty);
        form.AddField("Times", string.Empty);
        string url = string.Format("{0}/tbtlwjcgnewgetlevels.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        if (string.IsNullOrEmpty(www.error)) {
            string allLevels = www.text;
            if (!string.IsNullOrEmpty(allLevels)) {
                string[] levels = allLevels.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                List<KeyValuePair<int, ServerLevelEntry>> tempList = new List<KeyValuePair<int, ServerLevelEntry>>();
                for (int i = 0; i < levels.Length; ++i) {
                    string[] levelData = levels[i].Split('*');
                    int ID = Convert.ToInt32(levelData[0]);
                    string name = levelData[1];
                    string desc = levelData[2];
                    string levelData2 = levelData[3];
                    int rating = Convert.ToInt32(levelData[4]);
                    bool featured = Convert.ToBoolean(levelData[5] == "1" ? "true" : "false");
                    bool prevFeatured = Convert.ToBoolean(levelData[6] == "1" ? "true" : "false");
                    bool spotlight = Convert.ToBoolean(levelData[7] == "1" ? "true" : "false");
                    bool prevSpotlight = Convert.ToBoolean(levelData[8] == "1" ? "true" : "false");
                    string username = string.Empty;
                    int downloads = Convert.ToInt32(levelData[9]);
                    int likes = Convert.ToInt32(levelData[10]);
                    int length = Convert.ToInt32(levelData[11]);
                    int version = Convert.ToInt32(levelData[12]);
                    string songName = levelData[13];
                    DateTime uploadDate = Convert.ToDateTime(levelData[14]);
                    bool flagNewSerializer = false;
                    ServerLevelEntry entry = new ServerLevelEntry(ID, name, desc, levelData2, rating, featured, prevFeatured, spotlight, prevSpotlight, username, downloads, likes, length, version, songName, uploadDate, flagNewSerializer);
                    tempList.Add(new KeyValuePair<int, ServerLevelEntry>(ID, entry));
                }
                int limit;
                switch (choice) {
                    case 0: // Downloaded
                        tempList = tempList.OrderByDescending((pair) => pair.Value.Downloads).ToList();
                        break;
                    case 1: // Loved
                        tempList = tempList.OrderByDescending((pair) => pair.Value.Likes).ToList();
                        break;
                    case 2: // Trending
                        tempList = tempList.OrderByDescending((pair) => pair.Value.Downloads).ToList();
                        limit = 0;
                        List<KeyValuePair<int, ServerLevelEntry>> allowedEntries = new List<KeyValuePair<int, ServerLevelEntry>>();
                        // Walks the levels in download order and keeps at most ten whose upload
                        // falls in the current week number and the current year. The week rule and
                        // first day of the week come from the current culture.
                        for (int i = 0; i < tempList.Count && limit < 10; ++i) {
                            DateTimeFormatInfo myDTFI = DateTimeFormatInfo.CurrentInfo;
                            Calendar myCal = myDTFI.Calendar;
                            int thisWeek = myCal.GetWeekOfYear(DateTime.Now, myDTFI.CalendarWeekRule, myDTFI.FirstDayOfWeek);
                            int levelWeek = myCal.GetWeekOfYear(tempList[i].Value.UploadDate, myDTFI.CalendarWeekRule, myDTFI.FirstDayOfWeek);
                            // The year check stops a level from an earlier year that has the same
                            // week number from counting as trending.
                            if (thisWeek == levelWeek && DateTime.Now.Year == tempList[i].Value.UploadDate.Year) {
                                allowedEntries.Add(tempList[i]);
                                ++limit;
                            }
                        }
                        tempList.Clear();
                        tempList = allowedEntries;
                        break;
                    default:
                        // Every index starts as a candidate. Each pick removes it, so no entry is
                        // chosen twice, and the loop ends after ten picks or when candidates run
                        // out. For example, 25 results give 10 random ones, and 4 results give all
                        // 4 in random order.
                        List<int> indices = new List<int>();
                        for (int i = 0; i < tempList.Count; ++i) {
                            int index = i;
                            indices.Add(index);
                        }
                        List<KeyValuePair<int, ServerLevelEntry>> randomEntries = new List<KeyValuePair<int, ServerLevelEntry>>();
                        limit = 0;
                        System.Random random = new System.Random();
                        while (limit < 10 && indices.Count > 0) {
                            int randomIndex = indices[random.Next(0, indices.Count)];
                            indices.Remove(randomIndex);
                            randomEntries.Add(tempList[randomIndex]);
                            ++limit;
                        }
                        tempList.Clear();
                        tempList = randomEntries;
                        break;
                }
                // Ranked entries are added in list order. Choices 0 and 1 keep every result, while
                // 2 and the default keep at most ten.
                foreach (var entry in tempList) {
                    levelSearchResults.Add(entry.Key, entry.Value);
                }
            }
            action(levelSearchResults);
        } else {
            DialogManager.Instance.SetDecisionFlag(false);
            DialogManager.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
            action(null);
        }
        searchCoroutine = null;
    }

    public void GetUserLevels(string username, Action<Dictionary<int, ServerLevelEntry>> action) {
        searchCoroutine = GetUserLevelsFromDatabase(username, action);
        StartCoroutine(searchCoroutine);
    }

    /// <summary>
    /// Stores into userLevelSearchResults rather than the shared level results. Username comes from
    /// the argument, Name and Description from fields 2 and 3, and LevelData is left empty. Field 1
    /// is not read.
    /// </summary>
    private IEnumerator GetUserLevelsFromDatabase(string username, Action<Dictionary<int, ServerLevelEntry>> action) {
        userLevelSearchResults.Clear();
        WWWForm form = new WWWForm();
        form.AddField("fieldNameToCheck", "Username");
        form.AddField("fieldValueToMatch", username);
        string url = string.Format("{0}/tbtlwjcgnewgetlevels.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        if (string.IsNullOrEmpty(www.error)) {
            string allLevels = www.text;
            if (!string.IsNullOrEmpty(allLevels)) {
                string[] levels = allLevels.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < levels.Length; ++i) {
                    string[] levelData = levels[i].Split('*');
                    int ID2 = Convert.ToInt32(levelData[0]);
                    string name = levelData[2];
                    string desc = levelData[3];
                    int rating = Convert.ToInt32(levelData[4]);
                    bool featured = Convert.ToBoolean(levelData[5] == "1" ? "true" : "false");
                    bool prevFeatured = Convert.ToBoolean(levelData[6] == "1" ? "true" : "false");
                    bool spotlight = Convert.ToBoolean(levelData[7] == "1" ? "true" : "false");
                    bool prevSpotlight = Convert.ToBoolean(levelData[8] == "1" ? "true" : "false");
                    string levelData2 = string.Empty;
                    int downloads = Convert.ToInt32(levelData[9]);
                    int likes = Convert.ToInt32(levelData[10]);
                    int length = Convert.ToInt32(levelData[11]);
                    int version = Convert.ToInt32(levelData[12]);
                    string songName = levelData[13];
                    DateTime uploadDate = Convert.ToDateTime(levelData[14]);
                    bool flagNewSerializer = false;
                    userLevelSearchResults.Add(ID2, new ServerLevelEntry(ID2, username, name, desc, rating, featured, prevFeatured, spotlight, prevSpotlight, levelData2, downloads, likes, length, version, songName, uploadDate, flagNewSerializer));
                }
            }
            action(userLevelSearchResults);
        } else {
            DialogManager.Instance.SetDecisionFlag(false);
            DialogManager.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
            action(null);
        }
    }

    /// <summary>
    /// Returns the live custom info object, so a caller's changes go straight into the next upload.
    /// </summary>
    public AS_CustomInfo GetAccountCustomInfo() {
        return accountInfo.customInfo;
    }

    /// <summary>
    /// Looks only in levelSearchResults, not in the user-level results, and returns null for an ID
    /// that isn't there.
    /// </summary>
    public ServerLevelEntry GetLevelDataByID(int ID) {
        return levelSearchResults.ContainsKey(ID) ? levelSearchResults[ID] : null;
    }

    public Dictionary<int, ServerLevelEntry> GetLevelSearchResults() {
        return levelSearchResults;
    }

    public Dictionary<int, AS_AccountInfo> GetUserSearchResults() {
        return userSearchResults;
    }

    public Dictionary<int, ServerLevelEntry> GetUserLevels() {
        return userLevelSearchResults;
    }

    public void RetryActivation(string username, string email, Action<string> action) {
        StartCoroutine(ResendActivationEmail(username, email, action));
    }

    /// <summary>
    /// A reply containing "success" is split on ':' and the second part is parsed as the account
    /// ID. "success:42", for example, sends the activation email for ID 42. A transport error
    /// reports "1", and any other failure reports "3".
    /// </summary>
    private IEnumerator ResendActivationEmail(string username, string email, Action<string> action) {
        WWWForm form = new WWWForm();
        form.AddField("Username", username);
        form.AddField("Email", email);
        string url = string.Format("{0}/prryvnewresendverifyemail.php", SERVER_URL);
        WWW www = new WWW(url, form);
        yield return www;
        bool success = string.IsNullOrEmpty(www.error) && www.text.Contains("success");
        if (success) {
            string[] response = www.text.Split(':');
            int ID = 0;
            // With more than one ':' in the reply, only the text between the first and second
            // colons is parsed.
            success = response.Length > 1 && int.TryParse(response[1], out ID);
            if (success) {
                SendActivationEmail(username, ID, email, action);
            } else {
                action("3");
            }
        } else if (!string.IsNullOrEmpty(www.error)) {
            action("1");
        } else {
            action("3");
        }
    }

    /// <summary>
    /// The first clip stored under a name is kept, and later calls with that name are ignored.
    /// </summary>
    public void CacheAudioClip(string name, AudioClip clip) {
        if (!cachedClips.ContainsKey(name)) {
            cachedClips.Add(name, clip);
        }
    }

    /// <summary>
    /// Returns null for names that were never cached.
    /// </summary>
    public AudioClip GetCachedClip(string name) {
        return cachedClips.ContainsKey(name) ? cachedClips[name] : null;
    }

    public bool GetSongListDownloadingFlag() {
        return downloadingSongList;
    }

    /// <summary>
    /// Forwards to the EmailSystem found in Start, so it cannot be used before Start has run.
    /// </summary>
    public void SendActivationEmail(string username, int ID, string email, Action<string> callback) {
        emailSystem.SendActivationEmail(username, ID, email, callback);
    }

    /// <summary>
    /// Returns a new two-element array each call: the current page first, then the total.
    /// </summary>
    public int[] GetSearchPageValues() {
        return new int[2] { currentSearchPage, totalSearchPages };
    }

    public void SetSearchPageValues(int current, int total) {
        currentSearchPage = current;
        totalSearchPages = total;
    }

    /// <summary>
    /// Same layout as GetSearchPageValues: the current page first, then the total.
    /// </summary>
    public int[] GetUserPageValues() {
        return new int[2] { currentUserPage, totalUserPages };
    }

    public void SetUserPageValues(int current, int total) {
        currentUserPage = current;
        totalUserPages = total;
    }

    public int GetFeaturedPageValue() {
        return featuredPage;
    }

    public void SetFeaturedPageValue(int page) {
        featuredPage = page;
    }

    public void SubmitCharacter(string characterName, string username, byte[] imageData, Action<string> action) {
        StartCoroutine(SendCharacterToDatabase(characterName, username, imageData, action));
    }

    /// <summary>
    /// Posts the name, the username and the image bytes as a multipart form. The callback gets the
    /// raw response text whether or not the request failed.
    /// </summary>
    private IEnumerator SendCharacterToDatabase(string characterName, string username, byte[] imageData, Action<string> action) {
        string url = string.Format("{0}/gfimntwjsubmitchar.php", SERVER_URL);
        WWWForm form = new WWWForm();
        form.AddField("CharacterName", characterName);
        form.AddField("Username", username);
        form.AddBinaryData("ImageData", imageData);
        WWW www = new WWW(url, form);
        yield return www;
        action(www.text);
    }

    public void GetCharacters() {

    }

    private IEnumerator GetCharactersFromDatabase() {
        yield return null;
    }

    // Helper classes
    public class ServerSongEntry {
        /// <summary>
        /// Song source tag. The song-list parser assigns the first value to songs without an album
        /// and the second to album songs.
        /// </summary>
        public enum SongNetwork {
            Argofox,
            Tasty,
            Newgrounds,
        }

        /// <summary>
        /// album defaults to -1, the value kept by songs that belong to no album.
        /// </summary>
        public ServerSongEntry(SongNetwork network, string title, string url, string assetBundle, string asset, int album = -1) {
            Network = network;
            Title = title;
            URL = url;
            AssetBundleURL = assetBundle;
            AssetName = asset;
            Album = album;
        }

        public SongNetwork Network { get; private set; }
        public string Title { get; private set; }
        public string URL { get; private set; }
        public string AssetBundleURL { get; private set; }
        public string AssetName { get; private set; }
        public int Album { get; private set; }

    }

    /// <summary>
    /// A level record built from search responses. ID, Username, UploadDate and NewSerializer are
    /// fixed at construction, and the other properties can be changed afterwards.
    /// </summary>
    public class ServerLevelEntry {
        /// <summary>
        /// Both callers pass field 1 of the record, or the searched username, into the username
        /// slot, and leave levelData empty.
        /// </summary>
        public ServerLevelEntry(int id, string username, string name, string description, int rating, bool currentlyFeatured, bool previouslyFeatured, bool currentlyInSpotlight, bool previouslyInSpotlight, string levelData, int downloads, int likes, int length, int version, string songName, DateTime uploadDate, bool newSerializer) {
            ID = id;
            Username = username;
            Name = name;
            Description = description;
            Rating = rating;
            CurrentlyFeatured = currentlyFeatured;
            PreviouslyFeatured = previouslyFeatured;
            CurrentlyInSpotlight = currentlyInSpotlight;
            PreviouslyInSpotlight = previouslyInSpotlight;
            LevelData = levelData;
            Downloads = downloads;
            Likes = likes;
            Length = length;
            Version = version;
            SongName = songName;
            UploadDate = uploadDate;
            NewSerializer = newSerializer;
        }

        public int ID { get; private set; }
        public string Username { get; private set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Rating { get; set; }
        public bool CurrentlyFeatured { get; set; }
        public bool PreviouslyFeatured { get; set; }
        public bool CurrentlyInSpotlight { get; set; }
        public bool PreviouslyInSpotlight { get; set; }
        public string LevelData { get; set; }
        public int Downloads { get; set; }
        public int Likes { get; set; }
        public int Length { get; set; }
        public int Version { get; set; }
        public string SongName { get; set; }
        public DateTime UploadDate { get; private set; }
        public bool NewSerializer { get; private set; }
    }

}
