using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Represents the UI components, audio processing and communication code that allows a user to select a sound clip from one of three playlists in the Music Editor
/// </summary>
/// <remarks>
/// The original sound clips that can be selected are managed by the MusicOrganizer
/// </remarks>
public class UIMusicSelection : MonoBehaviour
{
    #region Private Components

    [Tooltip("Options for music selection")]
    [SerializeField]
    private MusicOrganizer musicOrganizer;

    [Tooltip("Whether or not to auto preview the music when it is selected")]
    [SerializeField]
    private bool autoPreviewMusic;

    #region Original Game Playlist Data
    private List<string> originalNames;
    private AudioClip[] originalMusic;
    #endregion

    #region Level and Playlist Data
    private CustomLevel currentLevel;
    #endregion

    #region UI Components for Song Selection
    [Tooltip("Whether or not to auto preview the music when it is selected")]
    [SerializeField]
    private GameObject playlistToggleGroup;
    private List<Toggle> playlistToggles;

    [Tooltip("Whether or not to auto preview the music when it is selected")]
    [SerializeField]
    private GameObject playlistContainer;
    private List<Dropdown> playlists;
    #endregion

    #region Song Download Loading Handling
    // Loading of Network Processes
    private bool doneDownloadingText;
    /// <summary>
    /// This is false while DownloadSong runs, and blocks a second download from starting.
    /// </summary>
    private bool doneDownloadingSong;

    // Song Data Management
    private AudioClip selectedClip;
    /// <summary>
    /// The current bundle is kept so it can be unloaded before the next download.
    /// </summary>
    private AssetBundle currentBundle;
    /// <summary>
    /// Playlist 0 is original, 1 Prirozo and 2 Tasty. The album applies only to Tasty.
    /// </summary>
    private int currentPlaylist, currentAlbum, currentSong;
    /// <summary>
    /// These values are restored when a song change is denied or a download fails.
    /// </summary>
    private int previousPlaylist, previousAlbum, previousSong;

    // Keeping track of current processes
    private string songURL;
    /// <summary>
    /// When true, selections only preview; when false, they are assigned to the level.
    /// </summary>
    private bool previewingMusic;
    #endregion

    #region Loading Screen Components
    [Tooltip("Whether or not to auto preview the music when it is selected")]
    [SerializeField]
    private GameObject musicLoadingScreen;
    private Image progressBar;
    private Text loadingProgress;
    #endregion

    #region Network Access UI Components
    [SerializeField]
    private GameObject songListRefreshButton;

    [SerializeField]
    private GameObject prirozoWhiteBG;

    [SerializeField]
    private GameObject tastyWhiteBG;
    #endregion

    #region Other Game Object Components
    [SerializeField]
    private Button musicLineGenerationButton;
    private bool assignedSongToLevel;

    [SerializeField]
    private GameObject loadingSpinner;
    #endregion

    #region Component Workflow Handling
    /// <summary>
    /// This is true while the list check comes from Start or OpenMenu, so a failure shows no
    /// dialog.
    /// </summary>
    private bool songListInStart;
    #endregion

    #region Handling UI Events in Code
    /// <summary>
    /// These one-shot flags are set before code assigns a UI value, so the handler can tell it from
    /// a user change.
    /// </summary>
    private bool settingAlbumInCode;
    private bool settingSongInCode;
    private bool settingPlaylistInCode;
    #endregion

    #region UI Element Control
    [SerializeField]
    private GameObject loadingScreenCancelButton;

    #region Animations
    // Store the animation for each button
    public Animation originalChoiceAnim;
    public Animation prirozoChoiceAnim;
    public Animation tastyNetworkChoiceAnim;
    #endregion
    #endregion
    #endregion

    #region Initialization
    /// <summary>
    /// Run initial data management processes
    /// </summary>
    private void Start()
    {
        // Ensure that the MusicOrganizer is present, and throw an error if not (Null Check)
        if (!musicOrganizer)
            Debug.LogError("A Music Organizer must be used!", gameObject);

        // Store needed components
        progressBar = musicLoadingScreen.transform.GetChild(2).GetComponent<Image>();
        // The loading screen's third child must carry an Image and its fourth child a Text.
        loadingProgress = musicLoadingScreen.transform.GetChild(3).GetComponent<Text>();

        // Enable auto preview
        autoPreviewMusic = true;

        // The clips are indexed by the original dropdown's value, so they must line up with
        // GetClipNames.
        originalMusic = musicOrganizer.GetMusic();

        // Start out previewing the music
        previewingMusic = true;

        // Store toggle and playlist components
        playlistToggles = new List<Toggle>();
        // A toggle's child index is its playlist index: 0 original, 1 Prirozo, 2 Tasty.
        for (int i = 0; i < playlistToggleGroup.transform.childCount; i++)
        {
            playlistToggles.Add(playlistToggleGroup.transform.GetChild(i).GetComponent<Toggle>());
        }

        playlists = new List<Dropdown>();
        // The child order is used by index throughout: 0 original, 1 Prirozo songs, 2 Tasty songs,
        // 3 Tasty albums.
        for (int i = 0; i < playlistContainer.transform.childCount; i++)
        {
            playlists.Add(playlistContainer.transform.GetChild(i).GetComponent<Dropdown>());
        }

        // Store the level created, then set up the initial playlist from it
        currentLevel = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel();
        if (currentLevel != null)
        {
            // Create the option values based on the level's data
            currentPlaylist = previousPlaylist = currentLevel.GetPlaylistIndex();
            currentAlbum = previousAlbum = currentLevel.GetAlbumID();
            currentSong = previousSong = currentLevel.GetSongID();
        }
        else
        {
            // Default old-school mode
            currentPlaylist = currentAlbum = currentSong = previousPlaylist = previousAlbum = previousSong = 0;
        }

        settingAlbumInCode = settingPlaylistInCode = settingSongInCode = false;

        // These are static events. OnDestroy removes both handlers so a destroyed menu is not
        // called.
        LevelManager.OnLevelCreated += SetCurrentLevel;
        LevelManager.OnLineGenerationStart += CloseMenu;

        // Get names of the clips
        originalNames = musicOrganizer.GetClipNames().ToList();

        // Setup the original playlist
        playlists[0].options.Clear();
        playlists[0].AddOptions(originalNames);

        // Preinitialize clip and audio processing properties
        currentBundle = null;
        // True means no list check and no song download is running, so the first of each can
        // start.
        doneDownloadingText = true;
        doneDownloadingSong = true;
        assignedSongToLevel = false;
        songListInStart = true;

        // Check for the song list on the server
        InitialSongListCheck();
    }

    /// <summary>
    /// Verify if the song list has already been pulled before pulling it down again
    /// </summary>
    public void InitialSongListCheck()
    {
        if (!ManagerBehaviour<ServerManager>.Instance.GetSongListDataFlag())
        {
            // This prevents a second WaitForSongListData while one is running. The coroutine
            // clears the flag on entry and sets it again on exit.
            if (doneDownloadingText)
            {
                ManagerBehaviour<ServerManager>.Instance.PerformDownloadTest(null, null);

                StartCoroutine("WaitForSongListData");
            }
        }
        else
        {
            // Download the music playlists
            PopulateNetworkPlaylists();
        }
    }
    #endregion

    #region Level Management
    #region Events
    /// <summary>
    /// Stop listening if we have an object we are currently listening to
    /// </summary>
    private void OnDestroy()
    {
        // Stop listening if we have an object we are currently listening to
        LevelManager.OnLevelCreated -= SetCurrentLevel;
        LevelManager.OnLineGenerationStart -= CloseMenu;
    }

    /// <summary>
    /// Respond to the event of a new level being created by storing an internal reference
    /// </summary>
    private void SetCurrentLevel()
    {
        currentLevel = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel();
    }
    #endregion
    #endregion

    #region Network Handling
    #region Testing Connection and Downloading Song List
    /// <summary>
    /// Wait for the song list to finish downloading if it is in the middle of it coming down.
    /// </summary>
    private IEnumerator WaitForSongListData()
    {
        doneDownloadingText = false;

        // The wait ends once the list arrives or the server manager stops downloading. If it
        // stopped without data, the failure branch below runs.
        while (!ManagerBehaviour<ServerManager>.Instance.GetSongListDataFlag() && ManagerBehaviour<ServerManager>.Instance.GetSongListDownloadingFlag())
        {
            // Waits for the song list to finish downloading from the server
            yield return null;
        }

        if (ManagerBehaviour<ServerManager>.Instance.GetSongListDataFlag())
        {
            // Download the music playlists
            PopulateNetworkPlaylists(); 
        }
        else
        {
            // A check started from Start or OpenMenu falls back quietly. Other checks show a
            // dialog whose closer applies the same fallback.
            if (!songListInStart)
            {
                // Download the music playlists
                ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
                ManagerBehaviour<DialogManager>.Instance.SetDialogActions(confirmation: null, denial: null, acknowledgement: InitialDownloadErrorHandle);
                SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
            }
            else
            {
                InitialDownloadErrorHandle();
            }

            songListInStart = false;
        }

        doneDownloadingText = true;
    }

    /// <summary>
    /// Handle a network connection attempt for the song list in the menu
    /// </summary>
    private void InitialDownloadErrorHandle()
    {

        // This handles a level with the server flag set but no song list. If its playlist is the
        // original one (0), the network controls stay visible but locked; otherwise they are
        // hidden and the refresh button is shown. In every case the line-generation button is
        // enabled only for playlist 0.
        if (currentLevel != null && currentLevel.GetServerFlag())
        {
            // Set up the first playlist canvases with white offsets
            playlistToggles[0].gameObject.SetActive(true);
            playlists[0].gameObject.SetActive(true);
            playlistToggles[0].isOn = currentPlaylist == 0;
            playlists[0].interactable = currentPlaylist == 0;
            playlistToggles[0].interactable = currentPlaylist == 0;

            // Load the refresh button
            songListRefreshButton.SetActive(currentPlaylist != 0);

            if (songListRefreshButton.activeSelf)
            {
                // Turn off White BGs
                prirozoWhiteBG.SetActive(false);
                tastyWhiteBG.SetActive(false);

                // Turn off dropdowns
                playlists[1].gameObject.SetActive(false);
                playlists[2].gameObject.SetActive(false);
                playlists[3].gameObject.SetActive(false);

                // Turn off toggles
                playlistToggles[1].gameObject.SetActive(false);
                playlistToggles[2].gameObject.SetActive(false);

            }
            else
            {
                // Turn off dropdowns
                playlists[1].interactable = false;
                playlists[2].interactable = false;
                playlists[3].interactable = false;

                // Turn off toggles
                playlistToggles[1].interactable = false;
                playlistToggles[2].interactable = false;
            }
        }
        else
        {
            // Load the refresh button
            songListRefreshButton.SetActive(true);

            // Turn off White BGs
            prirozoWhiteBG.SetActive(false);
            tastyWhiteBG.SetActive(false);

            // Turn off dropdowns
            playlists[1].gameObject.SetActive(false);
            playlists[2].gameObject.SetActive(false);
            playlists[3].gameObject.SetActive(false);

            // Turn off toggles
            playlistToggles[1].gameObject.SetActive(false);
            playlistToggles[2].gameObject.SetActive(false);

            // Set up the original playlist canvases with white offsets
            playlistToggles[0].isOn = currentPlaylist == 0;
            playlistToggles[0].gameObject.SetActive(true);
            playlists[0].gameObject.SetActive(true);

            // Load the level's music
            LoadLevelSong();
        }

        // Disable the Music Line Generation Button by default
        musicLineGenerationButton.interactable = currentPlaylist == 0;
    }
    #endregion

    #region Loading and Populating Song List
    /// <summary>
    /// Populate the three playlists using the networked song data.
    /// </summary>
    private void PopulateNetworkPlaylists()
    {
        // Deactivate the buffering stuff
        songListRefreshButton.SetActive(false);
        loadingSpinner.SetActive(false);

        // Set up the second and third playlist canvases with proper offsets
        prirozoWhiteBG.SetActive(true);
        tastyWhiteBG.SetActive(true);


        // Prirozo songs
        Dropdown dropdown = playlists[1];
        dropdown.options.Clear();
        dropdown.AddOptions(ManagerBehaviour<ServerManager>.Instance.GetArgofoxSongNames());

        // Album management
        Dropdown dropdown2 = playlists[3];
        // The album list is filled before the Tasty songs, which are listed for currentAlbum.
        dropdown2.options.Clear();
        dropdown2.AddOptions(ManagerBehaviour<ServerManager>.Instance.GetTastyAlbums());

        // Tasty Network Music Selection
        Dropdown dropdown3 = playlists[2];

        dropdown3.options.Clear();
        dropdown3.AddOptions(ManagerBehaviour<ServerManager>.Instance.GetTastySongNamesForAlbum(currentAlbum));

        // Turn all the dropdowns on
        foreach (var dd in playlists)
        {
            dd.gameObject.SetActive(true);
        }

        // Turn all the toggles on
        foreach (var toggle in playlistToggles)
        {
            toggle.gameObject.SetActive(true);
            // This re-enables toggles that InitialDownloadErrorHandle may have locked.
            toggle.interactable = true;
        }

        // Load the level's music
        LoadLevelSong();
    }
    #endregion
    #endregion

    #region Handle Music Selection
    /// <summary>
    /// Orchestrate setting of the UI to a selected value
    /// </summary>
    /// <param name="playlist">The index of the playlist - original, prirozo, or Tasty</param>
    /// <param name="album">The index of the album - only relevant to Tasty</param>
    /// <param name="song">The index of the song in the current playlist</param>
    public void InitializeChoices(int playlist, int album, int song)
    {
        // Current and previous values are set alike, so there is no pending change to restore.
        currentPlaylist = previousPlaylist = playlist;
        currentAlbum = previousAlbum = album;
        currentSong = previousSong = song;
    }

    /// <summary>
    /// Load in the level's music based on the saved information in the current level
    /// </summary>
    public void LoadLevelSong(bool forPreviewing = true)
    {
        // Set whether we are in the middle of previewing a song
        previewingMusic = forPreviewing;

        // Store the level's current information
        if (currentLevel != null)
        {
            // Old-school approach to CCM
            var oldSchoolSongList = originalMusic.ToList();

            // Set up the playlists and values as appropriate
            currentPlaylist = previousPlaylist = currentLevel.GetPlaylistIndex();
            currentAlbum = previousAlbum = currentLevel.GetAlbumID();
            currentSong = previousSong = currentLevel.GetSongID();

            // Set the Tasty album UI element
            if (ManagerBehaviour<ServerManager>.Instance.GetSongListDataFlag())
            {
                // Only once the song list is loaded does the album dropdown have options. The flag
                // makes ChooseTastyAlbum refresh the Tasty song list without resetting the song to
                // 0.
                settingAlbumInCode = true;
                playlists[3].value = currentAlbum;
            }

            // Both branches end the same way. Unity's Dropdown raises onValueChanged only when the
            // value actually changes, so when the dropdown already holds the level's song, the
            // song is chosen directly. Otherwise setting the value leaves the choice to the
            // dropdown's change event.
            if (!currentLevel.GetServerFlag())
            {
                settingPlaylistInCode = true;
                playlistToggles[currentPlaylist].isOn = true;

                for (int i = 0; i < playlists.Count; i++)
                {
                    // Deactivate listeners and check the value
                    playlists[i].interactable = i == currentPlaylist;

                    // There are four dropdowns but only three toggles. Index 3 is the Tasty album
                    // dropdown and has no toggle.
                    if (i <= 2)
                    {
                        // TogglePlaylistChoice clears the flag on every call, so it is set again
                        // before each toggle assignment.
                        settingPlaylistInCode = true;
                        playlistToggles[i].isOn = i == currentPlaylist;
                    }
                }

                // The album dropdown is usable only with the Tasty playlist (index 2). The loop
                // above always disables it, because no playlist has index 3.
                playlists[3].interactable = currentPlaylist == 2;

                // Get the dropdown for the current playlist
                Dropdown dropdown = playlists[currentPlaylist];

                // Load the level's song based on the playlist
                if (dropdown.value == currentSong)
                {
                    // Based on the playlist, assign a song
                    if (currentPlaylist == 0) ChooseOriginalSong();
                    else ChooseNetworkSong();
                }
                else
                {
                    // Set the song in the dropdown based on the song ID in the current level
                    dropdown.value = currentSong;
                }
            }

            // Display read-only status
            else
            {
                settingPlaylistInCode = true;
                playlistToggles[currentPlaylist].isOn = true;

                for (int i = 0; i < playlists.Count; i++)
                {
                    // Set the current playlist as being active
                    playlists[i].interactable = false;

                    if (i <= 2)
                    {
                        settingPlaylistInCode = true;
                        playlistToggles[i].isOn = i == currentPlaylist;
                        playlistToggles[i].interactable = false;
                    }
                }

                playlists[3].interactable = false;

                // Get the dropdown for the current playlist
                Dropdown dropdown = playlists[currentPlaylist];

                // Load the level's song based on the playlist
                if (dropdown.value == currentSong)
                {
                    // Based on the playlist, assign a song
                    if (currentPlaylist == 0) ChooseOriginalSong();
                    else ChooseNetworkSong();
                }
                else
                {
                    // Set the song in the dropdown based on the song ID in the current level
                    dropdown.value = currentSong;
                }
            }
        }
    }

    /// <summary>
    /// Set loading flag and apply the current music selection to the level
    /// </summary>
    public void StartGeneratingMusicLines()
    {
        // currentLevel must already be set; this method does not fetch it.
        currentLevel.SetSongLoadingFlag(true);
        ApplyMusicToLevel(true);
    }

    /// <summary>
    /// Part of the music selection process, inform the level of the chosen music
    /// </summary>
    public void ApplyMusicToLevel(bool aboutToGenerateLines = false)
    {
        // Double check against a null object
        if (currentLevel == null) currentLevel = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel();

        // For a level with its save-loaded flag set, the stored playlist, album and song IDs are
        // kept and no warning appears. Only the song name and clip below are set.
        if (!currentLevel.GetSaveLoadedFlag())
        {
            // Check for previous data to see if lines should be persisted or not
            var oldPlaylist = currentLevel.GetPlaylistIndex();
            var oldAlbum = currentLevel.GetAlbumID();
            var oldSong = currentLevel.GetSongID();

            // Display a dialog box showing whether or not changes are about to blow up existing Music Lines
            if (oldPlaylist != currentPlaylist || oldAlbum != currentAlbum || oldSong != currentSong)
            {
                // If the total of all music lines is greater than 0
                if (currentLevel.TotalMusicLines > 0)
                {
                    // Display a warning
                    ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(true);
                    // The warning is shown only when the selection differs from the level's stored
                    // IDs and the level already has music lines. With zero lines, a new song is
                    // applied without asking.
                    ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.OverwritingLinesFunc());
                    ManagerBehaviour<DialogManager>.Instance.SetDialogActions(confirmation:ConfirmSongChoice, denial:DenySongChoice, acknowledgement: null);
                    SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);

                    // The level is left unchanged here. The dialog continues the work through
                    // ConfirmSongChoice or DenySongChoice.
                    return;
                }
            }

            // Assign the level's song based on the original song list or the network song list
            currentLevel.SetPlaylistIndex(currentPlaylist);
            // The value is clamped so a negative album dropdown value is never stored. The album
            // is stored even for playlists that do not use it.
            currentLevel.SetAlbumID(Mathf.Max(playlists[3].value, 0));
            // The song ID comes from the dropdown, while the name lookup below indexes options by
            // currentSong. The two are expected to match, and an out-of-range currentSong throws.
            currentLevel.SetSongID(playlists[currentPlaylist].value);
        }

        // Turn off the flag
        previewingMusic = false;

        // Look up the name of the song based on the playlist and the song ID
        string songName = playlists[currentPlaylist].options[currentSong].text;

        // Set the song name
        currentLevel.SetSongName(songName);

        // Assign the song
        if (selectedClip == null)
        {

            // Discern which song it is based on the playlist
            if (currentPlaylist == 0)
            {
                // With no clip yet, ChooseOriginalSong loads one and, because previewingMusic is
                // now false, calls ApplyMusicToLevel again. That second call reaches SetMusic.
                ChooseOriginalSong();
                return;
            }
            else if (ManagerBehaviour<GameManager>.Instance.HasNetworkAccess())
            {
                // Force close loading screen
                loadingScreenCancelButton.SetActive(false);

                // For a network song, the clip comes from the cache or from DownloadSong. Either
                // path calls ApplyMusicToLevel again, in the download case only after the download
                // finishes. Without network access, this falls through to SetMusic with the
                // current clip.
                ChooseNetworkSong();
                return;
            }
        }

        // Set the music clip
        currentLevel.SetMusic(selectedClip);

        // GetSongAssignmentFlag reports this value.
        assignedSongToLevel = true;

        ManagerBehaviour<AudioManager>.Instance.Stop();
    }

    /// <summary>
    /// Save off the level data for the current song
    /// </summary>
    private void ConfirmSongChoice()
    {
        // Clear the lines as the user has requested it
        if (currentLevel == null) currentLevel = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel();
        // The lines are cleared before the new IDs are stored. This path has no save-loaded check
        // and no warning, because the user has already confirmed.
        currentLevel.ClearMusicLines(true);
        // A UIPlaytestMode component must sit on the same GameObject.
        GetComponent<UIPlaytestMode>().TogglePlayerVisibility();

        // Assign the level's song based on the original song list or the network song list
        currentLevel.SetPlaylistIndex(currentPlaylist);
        currentLevel.SetAlbumID(Mathf.Max(playlists[3].value, 0));
        currentLevel.SetSongID(playlists[currentPlaylist].value);

        // Turn off the flag
        previewingMusic = false;

        // Look up the name of the song based on the playlist and the song ID
        string songName = playlists[currentPlaylist].options[currentSong].text;

        // Set the song name
        currentLevel.SetSongName(songName);


        // Assign the song
        if (selectedClip == null)
        {

            // Discern which song it is based on the playlist
            if (currentPlaylist == 0)
            {
                // ChooseOriginalSong then re-enters ApplyMusicToLevel, which compares the
                // selection with the IDs stored just above.
                ChooseOriginalSong();
                return;
            }
            else if (ManagerBehaviour<GameManager>.Instance.HasNetworkAccess())
            {
                ChooseNetworkSong();
                return;
            }
        }

        // Set the music clip
        currentLevel.SetMusic(selectedClip);

        assignedSongToLevel = true;

        ManagerBehaviour<AudioManager>.Instance.Stop();
    }

    /// <summary>
    /// Allow the in-game loading sequence to proceed, allow the user to enter a new song.
    /// </summary>
    private void DenySongChoice()
    {
        // Reset song choice to the previous one
        currentPlaylist = previousPlaylist;

        // Count - 1 leaves out the album dropdown, which is handled on its own next.
        for (int i = 0; i < playlists.Count - 1; i++)
        {
            // Load earlier values
            playlists[i].interactable = i == currentPlaylist;
        }

        playlists[3].interactable = currentPlaylist == 2;

        for (int i = 0; i < playlistToggles.Count; i++)
        {
            settingPlaylistInCode = true;
            playlistToggles[i].isOn= i == currentPlaylist;
        }

        currentAlbum = previousAlbum;
        currentSong = previousSong;

        if (currentPlaylist == 2)
        {
            // The flag keeps ChooseTastyAlbum from resetting the restored song to 0.
            settingAlbumInCode = true;
            playlists[3].value = currentAlbum;
        }

        // Read the previous song
        Dropdown dropdown = playlists[currentPlaylist];

        // Set the song in the dropdown based on the song ID in the current level
        dropdown.value = currentSong;
    }

    /// <summary>
    /// Select the original song from the dropdown
    /// </summary>
    public void ChooseOriginalSong()
    {
        previousSong = currentSong;
        previousPlaylist = currentPlaylist;

        currentSong = playlists[0].value;
        currentPlaylist = 0;

        // The dropdown value indexes the clip array directly. Names and clips from the organizer
        // must be in the same order and of the same length.
        selectedClip = originalMusic[currentSong];

        // Set that the music is not downloading
        doneDownloadingSong = true;

        // Allow the button to be pressed
        musicLineGenerationButton.interactable = true;

        // previewingMusic decides between previewing and assigning. When it is false, this
        // re-enters ApplyMusicToLevel with selectedClip now set.
        if (previewingMusic) PreviewMusic();
        else ApplyMusicToLevel();
    }

    /// <summary>
    /// Check that we are on the Tasty Network playlist, and then load songs from the currently selected album
    /// </summary>
    public void ChooseTastyAlbum()
    {
        currentAlbum = playlists[3].value;
        // The song list is replaced before the flag check, so a code-driven album change still
        // shows that album's songs.
        var albumSongList = ManagerBehaviour<ServerManager>.Instance.GetTastySongNamesForAlbum(currentAlbum);

        playlists[2].options.Clear();
        playlists[2].AddOptions(albumSongList);

        // This is set by code that assigns the album dropdown's value. The song list above is
        // still refreshed for that album, but the song index is left alone and the flag is cleared
        // for the next user change.
        if (settingAlbumInCode)
        {
            settingAlbumInCode = false;
            return;
        }

        // This follows the same no-change rule. When the current song is already 0, resetting the
        // song dropdown to 0 is taken to raise no event, so ChooseNetworkSong is called directly
        // below.
        var swappedSongListToRecurse = currentSong == 0;

        // Avoid trying to play the loaded value
        playlists[2].value = 0;

        // Now recurse if ChooseNetworkSong wasn't run
        if (swappedSongListToRecurse)
            ChooseNetworkSong();
    }

    /// <summary>
    /// Select the network song from the currently selected network playlist
    /// </summary>
    public void ChooseNetworkSong()
    {
        if (ManagerBehaviour<ServerManager>.Instance.GetSongListDataFlag())
        {
            // Look up the song from the cache
            var curSongName = playlists[currentPlaylist].options[playlists[currentPlaylist].value].text;
            // On a cache miss, DownloadSong starts only while no other download is running. On a
            // hit, no download happens.
            var cachedClip = ManagerBehaviour<ServerManager>.Instance.GetCachedClip(curSongName);

            // Discern whether the clip is in the cache or not
            if (cachedClip == null)
            {
                // Download the song only if not downloading
                if (doneDownloadingSong)
                    StartCoroutine("DownloadSong");
            }
            else
            {
                // Assign the current song
                selectedClip = cachedClip;

                // Adjust all the UI components, including the playlist
                previousAlbum = currentAlbum;
                currentAlbum = playlists[3].value;

                previousPlaylist = currentPlaylist;
                // Any state other than the Prirozo toggle being on is taken as the Tasty playlist
                // (2).
                currentPlaylist = playlistToggles[1].isOn ? 1 : 2;

                previousSong = currentSong;
                currentSong = playlists[currentPlaylist].value;

                // Allow the button to be pressed
                musicLineGenerationButton.interactable = true;

                if (!previewingMusic)
                {
                    ApplyMusicToLevel();
                }
                else
                    PreviewMusic();
            }
        }
        else
        {
            // Set the level to have be finished
            if (currentLevel != null)
            {
                // Without the song list nothing can be loaded. If a level exists, it counts as
                // assigned and the menu closes.
                assignedSongToLevel = true;

                CloseMenu();
            }
        }
    }

    /// <summary>
    /// Download the selected song from the network - either Prirozo or Tasty Network
    /// </summary>
    /// <returns></returns>
    private IEnumerator DownloadSong()
    {
        // Hide/Display cancel button
        loadingScreenCancelButton.SetActive(currentLevel == null || !currentLevel.GetSaveLoadedFlag());

        // Get the current song's name
        string currentSongName = playlists[currentPlaylist].options[playlists[currentPlaylist].value].text;

        // Get the song data
        var data = ManagerBehaviour<ServerManager>.Instance.GetSongData(currentSongName);

        // Get the URL
        string songURL = data.URL;

        // Set the flag
        doneDownloadingSong = false;

        // Reset the progress bar
        progressBar.fillAmount = 0;
        loadingProgress.text = "0%";

        // Display the progress loading window
        musicLoadingScreen.SetActive(true);

        bool errorOccurred = false;

        // Unload the old asset bundle, if it exists
        if (currentBundle != null)
        {
            // Unload(false) releases the bundle but keeps assets already loaded from it alive.
            // Clips passed to CacheAudioClip from earlier bundles therefore stay playable after
            // the next download starts.
            currentBundle.Unload(false);
            currentBundle = null;
        }

        string assetBundle = data.AssetBundleURL;
        string asset = data.AssetName;

        // The loop below ends on completion, on a reported error, or when network access is lost.
        // The success check repeats the access test, so a connection lost mid-download counts as a
        // failure.
        WWW songDownload = new WWW(assetBundle);

        // Download the asset bundle
        while (!songDownload.isDone && songDownload.error == null && ManagerBehaviour<GameManager>.Instance.HasNetworkAccess())
        {
            // Update the bar and the text
            progressBar.fillAmount = songDownload.progress;
            // For example, progress 0.456 fills 45.6% of the bar and shows "46%".
            loadingProgress.text = string.Format("{0}%", Mathf.RoundToInt(progressBar.fillAmount * 100));

            yield return null;
        }

        // If the download process was successful
        if (songDownload.error == null && ManagerBehaviour<GameManager>.Instance.HasNetworkAccess())
        {
            // Read the bundle
            currentBundle = songDownload.assetBundle;

            // Load the asset and play it. The asset variable must be same as the name of the asset.
            AssetBundleRequest request = currentBundle.LoadAssetAsync(asset, typeof(AudioClip));

            while (!request.isDone) { yield return null; }

            // This is null if the bundle holds no AudioClip under the requested asset name.
            selectedClip = request.asset as AudioClip;
        }
        else // Throw error
        {
            errorOccurred = true;
        }

        // Set the flag
        doneDownloadingSong = true;

        // Disable the progress bar
        musicLoadingScreen.SetActive(false);

        // Handle assigning the clip to the level
        if (!errorOccurred)
        {
            // Adjust all the UI components, including the playlist
            previousAlbum = currentAlbum;
            currentAlbum = playlists[3].value;

            // The playlist itself is unchanged. Copying it into previousPlaylist makes a later
            // restore return here.
            previousPlaylist = currentPlaylist;

            previousSong = currentSong;
            currentSong = playlists[currentPlaylist].value;

            // Cache the clip
            ManagerBehaviour<ServerManager>.Instance.CacheAudioClip(currentSongName, selectedClip);

            if (!previewingMusic)
            {
                ApplyMusicToLevel();
            }
            else
                PreviewMusic();

            // Allow the button to be pressed
            musicLineGenerationButton.interactable = true;
        }
        else // Display a pop-up window
        {
            // Terminate the connection and respond like a transient error (so that the song list is not downloaded)
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
            // Closing the dialog runs SongDownloadErrorHandle, which restores the previous
            // playlist, album and song.
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(confirmation: null, denial: null, acknowledgement: SongDownloadErrorHandle);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }

    /// <summary>
    /// Handle a network connection attempt for a song download
    /// </summary>
    private void SongDownloadErrorHandle()
    {

        // Prevent the button from being pressed
        musicLineGenerationButton.interactable = false;

        // Reset all edits to playlists, albums, and songs
        currentPlaylist = previousPlaylist;

        // The loop leaves out the album dropdown, which is handled on its own next.
        for (int i = 0; i < playlists.Count - 1; i++)
        {
            // Toggle the dropdown menus
            playlists[i].interactable = i == currentPlaylist;
        }

        playlists[3].interactable = currentPlaylist == 2;

        for (int i = 0; i < playlistToggles.Count; i++)
        {
            // The flag is re-armed for each toggle, since TogglePlaylistChoice clears it on every
            // call.
            settingPlaylistInCode = true;
            playlistToggles[i].isOn = i == currentPlaylist;
        }

        currentAlbum = previousAlbum;

        if (currentPlaylist == 2)
        {
            // The flag keeps ChooseTastyAlbum from resetting the restored song to 0.
            settingAlbumInCode = true;
            playlists[3].value = currentAlbum;
        }

        settingSongInCode = true;
        currentSong = previousSong;
        playlists[currentPlaylist].value = currentSong;
    }

    /// <summary>
    /// Preview the music, confirming that the music should be played
    /// </summary>
    public void PreviewMusic()
    {
        // Toggle the flag
        if (autoPreviewMusic)
        {
            // Start sets autoPreviewMusic to true whatever the inspector holds.
            ManagerBehaviour<AudioManager>.Instance.Stop();

            // Play the pre-selected clip
            ManagerBehaviour<AudioManager>.Instance.Play(selectedClip, false);
        }
    }

    /// <summary>
    /// Handle the playlist choice. Handles all three playlists at once.
    /// </summary>
    public void TogglePlaylistChoice(int index)
    {
        // This is a one-shot guard. A toggle change made from code sets the flag, and the next
        // call only clears it and ignores the event.
        if (settingPlaylistInCode)
        {
            settingPlaylistInCode = false;
            return;
        }

        // Reset the clip
        selectedClip = null;

        for (int i = 0; i < playlists.Count; i++)
        {
            // Change which dropdown is interactable, depending on playlist choice
            playlists[i].interactable = i == index;
        }

        // This overrides the loop above, which disabled the album dropdown. The album dropdown
        // must stay usable alongside the Tasty song list.
        playlists[3].interactable = index == 2;

        // Handle songs
        if (index == 0)
        {
            // Play the animations
            originalChoiceAnim.Play();
            prirozoChoiceAnim.Stop();
            tastyNetworkChoiceAnim.Stop();


            // The comparison is against previousPlaylist, so returning to the playlist the
            // previous song came from loads no song.
            if (previousPlaylist != 0)
            {
                // Load the original song, remembering that it's stored as an index
                currentPlaylist = index;

                ChooseOriginalSong();
            }

            // The original playlist always enables the button. Network playlists enable it only
            // once a clip is cached or downloaded.
            musicLineGenerationButton.interactable = true;
        }
        else if (index == 1)
        {
            // Play the animations
            originalChoiceAnim.Stop();
            prirozoChoiceAnim.Play();
            tastyNetworkChoiceAnim.Stop();

            if (previousPlaylist != 1)
            {
                currentPlaylist = index;
                ChooseNetworkSong();
            }
        }
        else if (index == 2)
        {
            // Play the animations
            originalChoiceAnim.Stop();
            prirozoChoiceAnim.Stop();
            tastyNetworkChoiceAnim.Play();

            if (previousPlaylist != 2)
            {
                currentPlaylist = index;
                ChooseNetworkSong();
            }
        }
    }
    #endregion

    #region Menu Management
    /// <summary>
    /// Show the menu for editing music for a specific level
    /// </summary>
    public void OpenMenu()
    {
        // With this flag set, a failed list check falls back quietly instead of opening a dialog.
        songListInStart = true;

        // Selections only preview until ApplyMusicToLevel clears this flag.
        previewingMusic = true;

        // Set the level loading flag to false
        currentLevel.SetSongLoadingFlag(false);

        // Determine what to do with the song list
        InitialSongListCheck();
    }

    /// <summary>
    /// Save the song and open the music line editor
    /// </summary>
    public void SaveMusicSelection()
    {
        // Without a clip, nothing is applied and the menu just closes.
        if (selectedClip != null)
        {
            currentLevel.SetSongLoadingFlag(false);

            // Apply the new setup
            ApplyMusicToLevel();
        }
        else CloseMenu();
    }

    /// <summary>
    /// Close the music selection menu
    /// </summary>
    public void CloseMenu()
    {
        // End the download process
        if (!doneDownloadingSong)
        {
            // A string-based StopCoroutine only stops coroutines started with the same string,
            // which is how DownloadSong is started. Once the coroutine is stopped, its own reset
            // of doneDownloadingSong never runs, so the flag is reset here.
            StopCoroutine("DownloadSong");
            doneDownloadingSong = true;
        }

        // Stop audio manager
        ManagerBehaviour<AudioManager>.Instance.Stop();

        // Close the UI menu
        gameObject.GetComponent<UIPreEditor>().HideSelectionMenu();
    }
    #endregion

    #region UI Public Methods
    /// <summary>
    /// Disable the song list refresh button, show loading, and retry downloading the song list. Handle the results.
    /// </summary>
    public void RetrySongListDownload()
    {
        progressBar.fillAmount = 0;
        loadingProgress.text = "0%";

        // Disable the song refresh button
        songListRefreshButton.SetActive(false);

        // Enable the buffering spinner
        loadingSpinner.SetActive(true);

        // Turn off in-code calls to start
        songListInStart = false;

        // Retry the connection
        ManagerBehaviour<ServerManager>.Instance.PerformDownloadTest(action: new System.Action<bool>(ProcessSongListDownloadRetry));
    }

    /// <summary>
    /// Check to see if the song list download was successful, and populate the network playlists if so. Throw an error to the user if not
    /// </summary>
    /// <param name="success">Whether or not the song list was downloaded from the server</param>
    public void ProcessSongListDownloadRetry(bool success)
    {
        // Download the music playlists
        if (success)
        {
            // Begin the network music handling
            PopulateNetworkPlaylists();
        }
        else
        {
            // Prepare the message
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            // Closing the dialog shows the refresh button again so the user can retry.
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(confirmation: null, denial: null, acknowledgement: ResetDisconnectedUI);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }

    /// <summary>
    /// Reset the songlist UI to work while disconnected
    /// </summary>
    private void ResetDisconnectedUI()
    {
        // Handle UI
        loadingSpinner.SetActive(false);
        songListRefreshButton.SetActive(true);
    }

    /// <summary>
    /// Return whether or not the song selection process has finished
    /// </summary>
    /// <returns>True if a song was selected and loaded in for a new level, false otherwise</returns>
    public bool GetSongAssignmentFlag()
    {
        // This is true only after SetMusic, or after a missing song list closed the menu.
        return assignedSongToLevel;
    }

    /// <summary>
    /// Disable all the playlist toggles, used during edit mode
    /// </summary>
    public void DisablePlaylistToggles()
    {
        // The album dropdown is disabled too, along with the song dropdowns.
        foreach (var toggle in playlistToggles)
        {
            toggle.interactable = false;
        }

        foreach (var dropdown in playlists)
        {
            dropdown.interactable = false;
        }
    }

    /// <summary>
    /// Pass a call along to the main loading code to abort music download
    /// </summary>
    public void CancelSongDownload()
    {
        // End the download process
        if (!doneDownloadingSong)
        {
            // This uses the same string-name pairing as CloseMenu. The flag must be reset by hand
            // because the stopped coroutine never reaches its own reset, and ChooseNetworkSong
            // starts no download while the flag is false.
            StopCoroutine("DownloadSong");

            // Set the flag
            doneDownloadingSong = true;
        }

        // Disable the progress bar
        musicLoadingScreen.SetActive(false);

        // Handle the cancellation as an error
        SongDownloadErrorHandle();
    }
    #endregion
}
