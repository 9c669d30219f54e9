using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Profile page class.
/// </summary>
public class LevelProfile : MonoBehaviour
{
    /// <summary>
    /// Loading spinner object.
    /// </summary>
    [SerializeField]
    private GameObject loadingSpinner;

    /// <summary>
    /// Main loading spinner object.
    /// </summary>
    [SerializeField]
    private GameObject mainLoadingSpinner;

    /// <summary>
    /// Back button object.
    /// </summary>
    [SerializeField]
    private GameObject backButton;

    /// <summary>
    /// Level song's name.
    /// </summary>
    [SerializeField]
    private Text songText;

    /// <summary>
    /// Level length text.
    /// </summary>
    [SerializeField]
    private Text lengthText;

    /// <summary>
    /// List of difficulty icons.
    /// </summary>
    [SerializeField]
    private List<GameObject> difficultyIcons;

    /// <summary>
    /// The level's name.
    /// </summary>
    [SerializeField]
    private Text levelNameText;

    /// <summary>
    /// Level creator's name.
    /// </summary>
    [SerializeField]
    private Text levelCreatorText;

    /// <summary>
    /// Level percentage slider.
    /// </summary>
    [SerializeField]
    private Slider percentageSlider;

    /// <summary>
    /// Level percentage text.
    /// </summary>
    [SerializeField]
    private Text percentageText;

    /// <summary>
    /// Practice trophy image display.
    /// </summary>
    [SerializeField]
    private Image practiceTrophy;

    /// <summary>
    /// Completion trophy image display.
    /// </summary>
    [SerializeField]
    private Image completionTrophy;

    /// <summary>
    /// First attempt trophy image display.
    /// </summary>
    [SerializeField]
    private Image firstAttemptTrophy;

    /// <summary>
    /// Secret key image display.
    /// </summary>
    [SerializeField]
    private Image secretKey;

    /// <summary>
    /// Demon key image display.
    /// </summary>
    [SerializeField]
    private Image demonKey;

    /// <summary>
    /// Empty locked key sprite.
    /// </summary>
    [SerializeField]
    private Sprite lockedKey;

    /// <summary>
    /// Empty locked trophy sprite.
    /// </summary>
    [SerializeField]
    private Sprite lockedTrophy;

    /// <summary>
    /// Unlocked secret key sprite.
    /// </summary>
    [SerializeField]
    private Sprite unlockedSecretKey;

    /// <summary>
    /// Unlocked demon key sprite.
    /// </summary>
    [SerializeField]
    private Sprite unlockedDemonKey;

    /// <summary>
    /// First unlocked trophy sprite.
    /// </summary>
    [SerializeField]
    private Sprite unlockedTrophy1;

    /// <summary>
    /// Second unlocked trophy sprite.
    /// </summary>
    [SerializeField]
    private Sprite unlockedTrophy2;

    /// <summary>
    /// Third unlocked trophy sprite.
    /// </summary>
    [SerializeField]
    private Sprite unlockedTrophy3;

    /// <summary>
    /// Fourth unlocked trophy sprite.
    /// </summary>
    [SerializeField]
    private Sprite unlockedTrophy4;

    /// <summary>
    /// Fifth unlocked trophy sprite.
    /// </summary>
    [SerializeField]
    private Sprite unlockedTrophy5;

    /// <summary>
    /// EXP text.
    /// </summary>
    [SerializeField]
    private Text expText;

    /// <summary>
    /// Loves text.
    /// </summary>
    [SerializeField]
    private Text lovesText;

    /// <summary>
    /// Love button element.
    /// </summary>
    [SerializeField]
    private Button loveButton;

    /// <summary>
    /// Level description text.
    /// </summary>
    [SerializeField]
    private Text descriptionText;

    /// <summary>
    /// The downloaded level data.
    /// </summary>
    private string levelData;

    /// <summary>
    /// The downloaded level music.
    /// </summary>
    private AudioClip levelMusic;

    /// <summary>
    /// Play level button element.
    /// </summary>
    [SerializeField]
    private Button playButton;

    /// <summary>
    /// Practice level button animation.
    /// </summary>
    [SerializeField]
    private Animation playLevelAnim;

    /// <summary>
    /// Level sounds object.
    /// </summary>
    [SerializeField]
    private GameObject LEVELSgameObject;

    /// <summary>
    /// Sound object 1.
    /// </summary>
    [SerializeField]
    private GameObject PB01;

    /// <summary>
    /// Sound object 2.
    /// </summary>
    [SerializeField]
    private GameObject PB011;

    /// <summary>
    /// Sound object 3.
    /// </summary>
    [SerializeField]
    private GameObject PB012;

    /// <summary>
    /// Sound object 4.
    /// </summary>
    [SerializeField]
    private GameObject PB02;

    /// <summary>
    /// Sound object 5.
    /// </summary>
    [SerializeField]
    private GameObject PB021;

    /// <summary>
    /// Whether a level has been chosen to play or not.
    /// </summary>
    private bool gameStarted;

    /// <summary>
    /// The main search menu profile reference that called it.
    /// </summary>
    [SerializeField]
    private SearchMainMenu searchMenu;

    /// <summary>
    /// The level search result profile reference that called it.
    /// </summary>
    private SearchResultLevel levelSearchResult;

    /// <summary>
    /// The main featured menu profile reference that called it.
    /// </summary>
    [SerializeField]
    private FeaturedMainMenu featuredMenu;

    /// <summary>
    /// Refresh profile button element.
    /// </summary>
    [SerializeField]
    private Button refreshButton;

    /// <summary>
    /// Level name button element.
    /// </summary>
    [SerializeField]
    private Button nameButton;

    /// <summary>
    /// Version text.
    /// </summary>
    [SerializeField]
    private Text versionText;

    /// <summary>
    /// Level ID text.
    /// </summary>
    [SerializeField]
    private Text idText;

    /// <summary>
    /// Level featured icon.
    /// </summary>
    [SerializeField]
    private GameObject featuredIcon;

    /// <summary>
    /// The song loading screen element.
    /// </summary>
    [SerializeField]
    private GameObject songLoadingScreen;

    /// <summary>
    /// All profile elements that can be hidden.
    /// </summary>
    [SerializeField]
    private GameObject profileContentContainer;

    /// <summary>
    /// Spotlight status icon elements.
    /// </summary>
    [SerializeField]
    private List<GameObject> spotlightObjects;

    /// <summary>
    /// The song download button.
    /// </summary>
    [SerializeField]
    private Button songDownloadButton;

    /// <summary>
    /// Download song coroutine.
    /// </summary>
    private IEnumerator musicLoadCoroutine;

    /// <summary>
    /// ID number for the current level.
    /// </summary>
    private int ID;

    /// <summary>
    /// Level name for the level.
    /// </summary>
    private string title;

    /// <summary>
    /// Username of the level creator.
    /// </summary>
    private string username;

    /// <summary>
    /// Length in seconds of the level.
    /// </summary>
    private int length;

    /// <summary>
    /// User rating of the level.
    /// </summary>
    private int rating;

    /// <summary>
    /// The description for the level.
    /// </summary>
    private string description;

    /// <summary>
    /// Name of the level's song.
    /// </summary>
    private string songName;

    /// <summary>
    /// Amount of downloads the current level has.
    /// </summary>
    private int downloads;

    /// <summary>
    /// Amount of loves the current level has.
    /// </summary>
    private int loves;

    /// <summary>
    /// Level version.
    /// </summary>
    private int version;

    /// <summary>
    /// Whether the level is featured or not.
    /// </summary>
    private bool featured;

    /// <summary>
    /// Whether the profile was opened through a user's level section or not.
    /// </summary>
    private bool profileFromUserLevels;

    /// <summary>
    /// Loading bar progress image.
    /// </summary>
    [SerializeField]
    private Image progressBar;

    /// <summary>
    /// Loading progress text.
    /// </summary>
    [SerializeField]
    private Text loadingProgress;

    /// <summary>
    /// Love level button animation.
    /// </summary>
    public Animation LoveAnim;

    /// <summary>
    /// Set profile initial values.
    /// </summary>
    /// <param name="levelEntry">The current level entry.</param>
    /// <param name="levelSearchResult">Level search result, if available.</param>
    public void FillProfileDetails(ServerManager.ServerLevelEntry levelEntry, SearchResultLevel levelSearchResult)
    {
        // All setup runs only while this object is active. When it is inactive nothing is filled
        // in, and only the gameStarted reset at the end still happens.
        if (gameObject.activeSelf)
        {
            // A search result counts as coming from a user's level list only when it holds a mini
            // profile reference. A null result counts as false. This flag decides which
            // LevelManager slot receives the entry below.
            profileFromUserLevels = levelSearchResult != null ? levelSearchResult.GetMiniProfileReference() != null : false;

            // Notify game manager
            ManagerBehaviour<GameManager>.Instance.SetProfileFromUserLevelsFlag(profileFromUserLevels);

            // Notify level manager
            ManagerBehaviour<LevelManager>.Instance.SetPlayingOtherUserLevelFlag(profileFromUserLevels);

            // Notify level manager with info
            if (!profileFromUserLevels)
            {
                // The player's own levels and other users' levels go into separate slots in
                // LevelManager, chosen by profileFromUserLevels.
                ManagerBehaviour<LevelManager>.Instance.SetActiveDownloadedLevelData(levelEntry);
            }
            else
            {
                ManagerBehaviour<LevelManager>.Instance.SetActiveOtherDownloadedLevelData(levelEntry);
            }

            // Show back button
            backButton.SetActive(true);

            // Disable profile content
            profileContentContainer.SetActive(false);

            // Disable buttons
            refreshButton.interactable = false;
            // These buttons stay locked until every section below is filled, and are unlocked
            // together near the end of this method.
            playButton.interactable = false;
            loveButton.interactable = false;
            nameButton.interactable = false;

            // Set level data locally
            levelData = levelEntry.LevelData;
            title = levelEntry.Name;
            description = levelEntry.Description;
            length = levelEntry.Length;

            // Set value flags
            this.levelSearchResult = levelSearchResult;

            // Check if the profile data is different from the downloaded data
            bool dataChanged = false;

            // Only ID, username, downloads, likes, version, song name, rating and the combined
            // featured flag decide whether the saved level data is rewritten. A change to name,
            // description or length alone does not set dataChanged.
            if (ID != levelEntry.ID)
            {
                ID = levelEntry.ID;
                dataChanged = true;
            }

            if (username != levelEntry.Username)
            {
                username = levelEntry.Username;
                dataChanged = true;
            }

            if (downloads != levelEntry.Downloads)
            {
                downloads = levelEntry.Downloads;
                dataChanged = true;
            }

            if (loves != levelEntry.Likes)
            {
                loves = levelEntry.Likes;
                dataChanged = true;
            }

            if (version != levelEntry.Version)
            {
                version = levelEntry.Version;
                dataChanged = true;
            }

            if (songName != levelEntry.SongName)
            {
                songName = levelEntry.SongName;
                dataChanged = true;
            }

            if (rating != levelEntry.Rating)
            {
                rating = levelEntry.Rating;
                dataChanged = true;
            }

            // Any of the four feature or spotlight flags counts as featured. For example, a level
            // only previously in spotlight still gets featured = true.
            bool featuredResult = levelEntry.CurrentlyFeatured || 
                levelEntry.PreviouslyFeatured || levelEntry.CurrentlyInSpotlight || levelEntry.PreviouslyInSpotlight;
            if (featured != featuredResult)
            {
                featured = featuredResult;
                dataChanged = true;
            }

            // Perform dictionary checks
            if (!ManagerBehaviour<GameManager>.Instance.HasDownloadedLevel(ID))
            {
                // A level with no saved record always counts as changed, so its level data is
                // written below as well.
                dataChanged = true;

                // Level is not in the game's level dictionaries, so add unlock data for the level and save it
                ManagerBehaviour<GameManager>.Instance.SetDownloadedLevelUnlock(new int[7], ID);
                // The whole unlock dictionary is serialized and saved, not just this level's
                // entry. The new array has seven zeros, one per slot read further down.
                string unlocksData = ConversionUtility.SerializeToString(ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelUnlocks());
                PlayerPrefs.SetString("ServerLevelUnlocks", unlocksData);

                // Level is not in the game's level dictionaries, so add percentage data for the level and save it
                ManagerBehaviour<GameManager>.Instance.SetDownloadedLevelPercentage(0, ID);
                string percentagesData = ConversionUtility.SerializeToString(ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelPercentages());
                // The percentage starts at 0 and is saved at once, so GetDownloadedLevelPercentage
                // finds an entry later in this method.
                PlayerPrefs.SetString("ServerLevelPercentages", percentagesData);
            }
            else
            {
                // Download info exists, so check if it is empty
                string datum = ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelDatum(ID);
                // A saved record with a null or empty datum is treated as changed, so the level
                // data gets written into it.
                if (string.IsNullOrEmpty(datum))
                {
                    dataChanged = true; //Empty datum, so update it
                }
            }

            // Save new dictionary data if profile data is changed
            if (dataChanged)
            {
                // Stores the level data under this ID and saves the full data dictionary under
                // "ServerLevelData".
                ManagerBehaviour<GameManager>.Instance.SetDownloadedLevelDatum(levelData, ID);
                string plainDatumData = ConversionUtility.SerializeToString(ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelData());
                PlayerPrefs.SetString("ServerLevelData", plainDatumData);
            }

            // Set downloaded creator and featured flag
            ManagerBehaviour<LevelManager>.Instance.SetDownloadedLevelCreatorName(username);
            // Creator name and featured flag go to LevelManager on every fill, whether or not
            // dataChanged was set.
            ManagerBehaviour<LevelManager>.Instance.SetDownloadedLevelFeaturedFlag(featured);

            // Update level featured icon
            if (spotlightObjects.Count > 0)
            {
                // Hide the featured icon if the spotlight icons are specified
                if (featuredIcon != null)
                {
                    // When spotlight icons are assigned, the single featured icon is always hidden
                    // in their favour.
                    featuredIcon.SetActive(false);
                }

                // Enable all spotlight icons
                foreach (GameObject spotlightIcon in spotlightObjects)
                {
                    // Spotlight icons are shown whatever the featured flag is.
                    spotlightIcon.SetActive(true);
                }
            }
            else if (featuredIcon != null)
            {
                // Update featured flag for the featured icon otherwise
                featuredIcon.SetActive(featured);
            }

            // Update name section
            levelNameText.text = string.Empty;
            // The name is copied character by character, and the result equals levelEntry.Name. A
            // null Name throws here, because foreach needs a string instance.
            foreach (char namePiece in levelEntry.Name)
            {
                levelNameText.text += namePiece;
            }
            // The creator line uses the username stored above, which equals levelEntry.Username at
            // this point.
            levelCreatorText.text = string.Format("By: {0}", username);

            // Update length section (0: Mini, 1: Short, 2: Normal, other: Long)
            switch (levelEntry.Length)
            {
                // 0 is Mini, 1 Short, 2 Normal. Every other value, including negatives, shows
                // Long. lengthText must carry all four translate components, or GetComponent
                // returns null and the call throws.
                case 0:
                    lengthText.GetComponent<TranslateMini>().Translate(); //Mini
                    break;
                case 1:
                    lengthText.GetComponent<TranslateShort>().Translate(); //Short
                    break;
                case 2:
                    lengthText.GetComponent<TranslateNormal>().Translate(); //Normal
                    break;
                default:
                    lengthText.GetComponent<TranslateLong>().Translate(); //Long
                    break;
            }

            // Update description section
            descriptionText.text = string.Empty;
            // As with the name, a null Description throws in this foreach.
            foreach (char descriptionPiece in levelEntry.Description)
            {
                descriptionText.text += descriptionPiece;
            }
            songText.text = songName;

            // Update version section
            lovesText.text = levelEntry.Likes.ToString();
            // The love count is read straight from the entry, while version and ID come from the
            // fields just synced from it.
            versionText.text = string.Format ("Version #{0}", version);
            // BeginLevelSetup recovers the ID by splitting this text on spaces and converting the
            // second piece. The format must keep exactly one space before the number.
            idText.text = string.Format ("ID: {0}", ID.ToString ());

            // Update icon and trophy section
            int expVal;
            Sprite trophySprite;
            // Rating sets both the EXP reward and the sprite for earned trophies. 0→2, 1→4, 2→6,
            // 3→8, 4→10, 5→15, and any other value (negatives included) →20. Ratings 4 and above
            // share the fifth trophy sprite.
            switch(rating)
            {
                case 0:
                    expVal = 2;
                    trophySprite = unlockedTrophy1;
                    break;
                
                case 1:
                    expVal = 4;
                    trophySprite = unlockedTrophy2;
                    break;
                
                case 2:
                    expVal = 6;
                    trophySprite = unlockedTrophy3;
                    break;
                
                case 3:
                    expVal = 8;
                    trophySprite = unlockedTrophy4;
                    break;
                
                case 4:
                    expVal = 10;
                    trophySprite = unlockedTrophy5;
                    break;

                case 5:
                    expVal = 15;
                    trophySprite = unlockedTrophy5;
                    break;

                default:
                    expVal = 20;
                    trophySprite = unlockedTrophy5; //Gold
                    break;
            }

            expText.text = expVal.ToString();
            // At most one difficulty icon shows: the one whose index equals rating. A rating
            // outside the list range hides them all.
            for(int ix = 0; ix < difficultyIcons.Count; ix++)
            {
                int difficultyIndex = ix;
                difficultyIcons[ix].SetActive(difficultyIndex == rating);
            }

            // Update and refresh unlocks data if needed
            int[] unlockData = ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelUnlock(ID);
            // Unlock slots: 0 secret key, 1 demon key, 2 completion, 3 first attempt, 4 practice,
            // 5 featured bit, 6 rating. The array must have at least seven entries. New levels get
            // that from the int[7] created above.
            secretKey.overrideSprite = unlockData[0] == 1 ? unlockedSecretKey : lockedKey;
            demonKey.overrideSprite = unlockData[1] == 1 ? unlockedDemonKey : lockedKey;
            // Earned trophies use the current rating's sprite, so a re-rated level shows its
            // already earned trophies with the new sprite.
            completionTrophy.overrideSprite = unlockData[2] == 1 ? trophySprite : lockedTrophy;
            firstAttemptTrophy.overrideSprite = unlockData[3] == 1 ? trophySprite : lockedTrophy;
            practiceTrophy.overrideSprite = unlockData[4] == 1 ? trophySprite : lockedTrophy;

            // Check if featured data is different
            int featuredBit = Convert.ToInt32(featured);
            // Slots 5 and 6 keep the last seen featured bit and rating. They are rewritten and
            // saved only when they differ. For example, featured true with a stored 0 stores 1.
            if (unlockData [5] != featuredBit || unlockData [6] != rating)
            {
                // If different, then update it
                unlockData [5] = Convert.ToInt32(featured);
                unlockData [6] = rating;
                ManagerBehaviour<GameManager>.Instance.SetDownloadedLevelUnlock(unlockData, ID);
                string unlockerData = ConversionUtility.SerializeToString(ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelUnlocks());
                PlayerPrefs.SetString("ServerLevelUnlocks", unlockerData);
            }

            // Update and refresh percentage data
            int percentage = ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelPercentage(ID);
            // The percentage comes from the saved dictionary, which this method creates as 0 for a
            // level seen for the first time.
            percentageText.text = string.Format("{0}%", percentage.ToString());
            // The slider receives the raw percentage value, not a 0–1 fraction.
            percentageSlider.value = (float)percentage;

            // Clear level music
            levelMusic = null;

            // Disable main loading spinner
            mainLoadingSpinner.SetActive(false);

            // Set buttons interactable
            playButton.interactable = true;
            refreshButton.interactable = true;
            // The love button opens only if this player has not already loved this level.
            loveButton.interactable = !ManagerBehaviour<GameManager>.Instance.LovesThisLevel(ID);
            nameButton.interactable = true;

            // Enable entire profile content
            profileContentContainer.SetActive(true);

            // Look up music locally or in the clip cache
            // (Show the download button if neither has it)
            levelMusic = ManagerBehaviour<GameManager>.Instance.GetMusicOrganizer().GetSong(songName);
            // Music is looked up in the local organizer first, then in the server clip cache. The
            // download button appears only when both miss.
            if (levelMusic == null)
            {
                levelMusic = ManagerBehaviour<ServerManager>.Instance.GetCachedClip(songName);
                // When both miss, this passes null to LevelManager, which clears any clip left
                // from a previous level.
                ManagerBehaviour<LevelManager>.Instance.SetDownloadedLevelMusic(levelMusic);
                songDownloadButton.gameObject.SetActive(levelMusic == null);
            }
            else
            {
                // If song is in music organizer, then I don't need to download
                songDownloadButton.gameObject.SetActive(false);

                // Set active level music
                ManagerBehaviour<LevelManager>.Instance.SetDownloadedLevelMusic(levelMusic);
            }
        }

        // Reset game started flag
        gameStarted = false;
    }

    /// <summary>
    /// Love currently downloaded level.
    /// </summary>
    public void LoveLevel()
    {
        // The guard stops a second love for the same level. The love is recorded locally before
        // the server replies, and ProcessLevelLove removes it again on failure.
        int currentLevelID = ID;
        if (!ManagerBehaviour<GameManager>.Instance.LovesThisLevel(currentLevelID))
        {
            ManagerBehaviour<GameManager>.Instance.AddLevelLove(currentLevelID);
            loveButton.interactable = false;
            // Navigation, including back, stays locked until ProcessLevelLove runs. That method
            // unlocks it on both success and failure.
            LoveAnim.Play();

            // Disable action buttons
            playButton.interactable = false;
            refreshButton.interactable = false;
            nameButton.interactable = false;
            backButton.GetComponent<Button>().interactable = false;
            // The server callback receives the success flag and the new love count.
            ManagerBehaviour<ServerManager>.Instance.LoveLevel(ID, ProcessLevelLove);
        }
    }

    /// <summary>
    /// Process downloaded level love operation.
    /// </summary>
    /// <param name="success">Whether process was successful or not.</param>
    /// <param name="loves">Level loves count.</param>
    private void ProcessLevelLove(bool success, int loves)
    {
        // The ID is read when the reply arrives, so it is the ID shown on the profile at that
        // moment.
        int currentLevelID = ID;

        // Check success flag
        if (success)
        {
            // Update profile elements
            lovesText.text = loves.ToString();
            // Both the field and the label take the count returned by the server, not a local
            // increment.
            this.loves = loves;

            // Grab display values
            string currentName = title;
            string currentSongName = songName;
            int currentDownloads = downloads;
            int currentVersion = version;
            string currentDesc = description;
            int currentLength = length;
            int currentRating = rating;

            // Update the display values if the menu is not null
            if (searchMenu != null)
            {
                // Update search menu display values
                searchMenu.UpdateDisplay(currentLevelID, currentName, currentDesc, currentSongName, currentLength, 
                    currentRating, currentDownloads, loves, currentVersion);
            }

            // The creator name returned through the out parameter is not used.
            if (levelSearchResult != null)
            {
                // Update search result display values
                string updatedCreatorName;
                levelSearchResult.UpdateDisplay(currentName, currentSongName, currentRating, currentLength,
                    currentDownloads, loves, currentVersion, out updatedCreatorName);
            }

            // Update dictionary data
            ManagerBehaviour<GameManager>.Instance.SetDownloadedLevelDatum(levelData, currentLevelID);

            // Update server level data save
            string plainDatumData = ConversionUtility.SerializeToString(ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelData());
            // The full level data dictionary is saved again under "ServerLevelData".
            PlayerPrefs.SetString("ServerLevelData", plainDatumData);
        }
		else
        {
            // Remove the love from the list
            ManagerBehaviour<GameManager>.Instance.RemoveLevelLove(currentLevelID);

            // On failure a notification dialog with no decision and no actions is loaded
            // additively on top of the current scene.
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }

        // Re-enable buttons
        playButton.interactable = true;
        refreshButton.interactable = true;
        // These unlock whatever the outcome. The love button is not touched here.
        nameButton.interactable = true;
        backButton.GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Download a song from the server.
    /// </summary>
    /// <param name="name">The song name.</param>
    private IEnumerator DownloadNetworkSong(string name)
    {
        // Reset progress indicator
        progressBar.fillAmount = 0;
        // The indicator is reset before the loading screen appears, so it never shows the previous
        // download's progress.
        loadingProgress.text = "0%";

        // The button is locked during the download. LoadLevelSong also refuses a second start
        // while musicLoadCoroutine is set.
        songDownloadButton.interactable = false;
        songLoadingScreen.SetActive(true);

        // Check it if works
        bool errorOccurred = false;

        // Grab song data
        ServerManager.ServerSongEntry data = ManagerBehaviour<ServerManager>.Instance.GetSongData(name);
        string assetBundle = data.AssetBundleURL;
        string asset = data.AssetName;
        string songURL = data.URL;

        // The song is fetched as an asset bundle from the song entry's bundle URL.
        WWW songDownload = new WWW(assetBundle);

        // Wait for download
        while (!songDownload.isDone && songDownload.error == null && ManagerBehaviour<GameManager>.Instance.HasNetworkAccess())
        {
            // Update loading progress indicator every frame
            progressBar.fillAmount = songDownload.progress;
            // The fill amount is a 0–1 fraction. For example, 0.456 shows as "46%".
            loadingProgress.text = string.Format ("{0}%", Mathf.RoundToInt (progressBar.fillAmount * 100));
            yield return null;
        }

        // The wait loop also stops when network access is lost. That case counts as a failure here
        // even if the download had not finished.
        if (songDownload.error == null && ManagerBehaviour<GameManager>.Instance.HasNetworkAccess())
        {
            // Get song data
            AssetBundle currentBundle = songDownload.assetBundle;
            // The clip is loaded by asset name and type, and the loop yields one frame at a time
            // until the request is done.
            AssetBundleRequest request = currentBundle.LoadAssetAsync(asset, typeof(AudioClip));
            while (!request.isDone)
            {
                yield return null;
            }
            levelMusic = (AudioClip)request.asset;
        }
		else
        {
            // Set flag
            errorOccurred = true;
        }

        // Use the song, or report the error and enable download again
        if (!errorOccurred)
        {
            // Cache level music
            ManagerBehaviour<ServerManager>.Instance.CacheAudioClip(songText.text, levelMusic);
            // The cache key is songText.text, which FillProfileDetails set to songName. So it
            // matches the GetCachedClip(songName) lookup on the next visit.
            ManagerBehaviour<LevelManager>.Instance.SetDownloadedLevelMusic(levelMusic);

            // Allow player to play level now
            musicLoadCoroutine = null;

            // Hide download button
            songDownloadButton.gameObject.SetActive(false);

            // Hide song loading screen
            songLoadingScreen.SetActive(false);
        }
		else
        {
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            // The third dialog action is ProcessFailedDownload.
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, ProcessFailedDownload);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);

            // The screen is hidden and the button unlocked at once. musicLoadCoroutine stays set
            // until ProcessFailedDownload runs, so until then LoadLevelSong does nothing.
            songLoadingScreen.SetActive(false);
            songDownloadButton.interactable = true;
        }
    }

    /// <summary>
    /// Process failed download action if initial message is accepted.
    /// </summary>
    private void ProcessFailedDownload()
    {
        // Clear level music
        levelMusic = null;
        // With LevelManager's music cleared, the level can be started without a song.
        ManagerBehaviour<LevelManager>.Instance.SetDownloadedLevelMusic(null);

        // Allow player to play level without music
        musicLoadCoroutine = null;

        // Hide song loading screen
        songLoadingScreen.SetActive(false);

        // Enable download button
        songDownloadButton.interactable = true;
    }

    /// <summary>
    /// Cancel song download coroutine and reset values.
    /// </summary>
    public void CancelSongDownload()
    {
        // This can be called with no download running. It always clears the music and unlocks the
        // download button.
        if (musicLoadCoroutine != null)
        {
            StopCoroutine(musicLoadCoroutine);
            musicLoadCoroutine = null;
        }
        levelMusic = null;
        ManagerBehaviour<LevelManager>.Instance.SetDownloadedLevelMusic(null);

        songLoadingScreen.SetActive(false);
        songDownloadButton.interactable = true;
    }

    /// <summary>
    /// Play the downloaded level.
    /// </summary>
    public void PlayDownloadedLevel()
    {
        // gameStarted blocks repeat starts. LaunchPlayerLevelScene sets it, and FillProfileDetails
        // resets it.
        if (!gameStarted)
        {
            if (levelMusic != null)
            {
                // With music already available, the level starts without any dialog.
                BeginLevelSetup();
            }
			else
            {
                // Music was not downloaded, so notify about it and ask if user wants to proceed
                ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(true);
                // Without music, a decision dialog asks whether to go on. Its first action is
                // BeginLevelSetup.
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.PlayWithoutMusicFunc());
                ManagerBehaviour<DialogManager>.Instance.SetDialogActions(BeginLevelSetup, null, null);
                SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
            }
        }
    }

    /// <summary>
    /// Perform actions before a level is started.
    /// </summary>
    private void BeginLevelSetup()
    {
        // Split level ID text
        string[] levelIDText = idText.text.Split(' ');

        // Update dictionary data
        int levelID = Convert.ToInt32(levelIDText[1]);
        // The ID is parsed from the "ID: N" label. Convert.ToInt32 throws FormatException if the
        // second piece is not a number. Level data is stored only when no record exists for this
        // ID.
        if (!ManagerBehaviour<GameManager>.Instance.HasDownloadedLevel(levelID))
        {
            ManagerBehaviour<GameManager>.Instance.SetDownloadedLevelDatum(levelData, levelID);
        }

        // Set timer setting
        TimerScript.setTimer = true;

        // Set practice mode flag
        DashPlayer.inPractice = false;

        // Start coroutine for level scene
        StartCoroutine(LaunchPlayerLevelScene());
    }

    /// <summary>
    /// Enable sound object animations
    /// </summary>
    private IEnumerator PB01Enum()
    {
        PB01.SetActive(true);
        // PB011 appears 0.2 s after PB01, and PB012 0.5 s after PB01.
        yield return new WaitForSeconds(0.2F);
        PB011.SetActive(true);
        yield return new WaitForSeconds(0.3F);
        PB012.SetActive(true);
    }
    private IEnumerator PB02Enum()
    {
        PB02.SetActive(true);
        // PB021 appears 0.5 s after PB02.
        yield return new WaitForSeconds(0.5F);
        PB021.SetActive(true);
    }

    /// <summary>
    /// Begin level scene.
    /// </summary>
    private IEnumerator LaunchPlayerLevelScene()
    {
        // The mini profile exists only when the profile was opened from a user's level list.
        MiniProfile miniProfile = levelSearchResult != null ? levelSearchResult.GetMiniProfileReference() : null;

        // Update cache flags for user pages
        ManagerBehaviour<GameManager>.Instance.SetProfileFromRDCanvasFlag(searchMenu == null && featuredMenu == null);
        // The RD canvas flag is set only when neither menu is assigned. The search and featured
        // flags follow their own menus independently.
        ManagerBehaviour<GameManager>.Instance.SetProfileFromSearchCanvasFlag(searchMenu != null);
        ManagerBehaviour<GameManager>.Instance.SetProfileFromFeaturedCanvasFlag(featuredMenu != null);

        // Cache search page contents if this is not null
        if (searchMenu != null)
        {
            searchMenu.CacheSearchPageValues();
        }

        // Cache featured page contents if this is not null
        if (featuredMenu != null)
        {
            featuredMenu.CacheFeaturedPageValue();
        }

        // Cache user page contents if this is not null
        if (miniProfile != null)
        {
            miniProfile.CacheUserPageValues();
        }

        // Set game started flag to avoid spam
        gameStarted = true;

        // Reset editor piece flag...
        if (DashPlayer.isEditorPiece)
        {
            // This ensures DashPlayer.isEditorPiece is false before the level scene loads.
            DashPlayer.isEditorPiece = false;
        }

        // Play Button Music/Animations
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            // CurrentPlaySound picks the button animation and sound. A missing key reads as 0.
            // Values outside 0–5 play nothing, but the scene still loads.
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            // Only variants 1 and 2 also stagger-activate the sound objects.
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        // Disable play button
        playButton.gameObject.SetActive(false);

        // gameStarted was set before this wait, so presses during the one-second animation are
        // ignored.
        yield return new WaitForSeconds(1.0f);

        // Load scene
        AsyncOperation levelLoad = SceneManager.LoadSceneAsync("PlayerLevel");
        // The scene is loaded in single mode, which replaces the current scene.
        while (!levelLoad.isDone)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Refresh the profile with new data from the server.
    /// </summary>
    public void RefreshLevelProfile()
    {
        // Disable buttons
        refreshButton.interactable = false;
        // Buttons stay locked until ProcessLevelRefresh either refills the profile or restores the
        // old view.
        playButton.interactable = false;
        loveButton.interactable = false;
        nameButton.interactable = false;

        // Disable profile content
        profileContentContainer.SetActive(false);

        // Show main loading spinner
        mainLoadingSpinner.SetActive(true);

        // Get level info from server
        ManagerBehaviour<ServerManager>.Instance.SearchForLevel(ID, string.Empty, string.Empty, ProcessLevelRefresh);
    }

    /// <summary>
    /// Process refreshed level data.
    /// </summary>
    /// <param name="refreshedLevelData">Level data received.</param>
    private void ProcessLevelRefresh(Dictionary<int, ServerManager.ServerLevelEntry> refreshedLevelData)
    {
        // Process response
        if (refreshedLevelData != null)
        {
            // Grab refreshed level data
            ServerManager.ServerLevelEntry refreshedData = refreshedLevelData.ToList()[0].Value;

            // Grab display values
            string currentName = refreshedData.Name;
            string currentSongName = refreshedData.SongName;
            int currentDownloads = refreshedData.Downloads;
            int currentVersion = refreshedData.Version;
            string currentDesc = refreshedData.Description;
            int currentLength = refreshedData.Length;
            int currentRating = refreshedData.Rating;
            int currentLoves = refreshedData.Likes;
            int currentID = refreshedData.ID;

            // Update the display values if the menu is not null
            if (searchMenu != null)
            {
                // Update search menu display values
                searchMenu.UpdateDisplay(currentID, currentName, currentDesc, currentSongName, currentLength,
                    currentRating, currentDownloads, currentLoves, currentVersion);
            }

            if (levelSearchResult != null)
            {
                // Update search result display values
                string updatedCreatorName;
                // Both menus get the refreshed values before the profile is refilled.
                levelSearchResult.UpdateDisplay(currentName, currentSongName, currentRating, currentLength,
                    currentDownloads, currentLoves, currentVersion, out updatedCreatorName);
            }

            // Fill in refreshed profile
            FillProfileDetails(refreshedData, levelSearchResult);
        }
		else
        {
            // Enable profile view
            mainLoadingSpinner.SetActive(false);

            // Enable buttons
            refreshButton.interactable = true;
            playButton.interactable = true;
            // After a failed refresh the love button stays locked until the profile is filled
            // again.
            loveButton.interactable = false;
            nameButton.interactable = true;

            profileContentContainer.SetActive(true);
        }
    }

    /// <summary>
    /// Stop loading the profile from appearing.
    /// </summary>
    public void StopLoadingProfile()
    {
        // Stop songload if one is in progress
        if (musicLoadCoroutine != null)
        {
            // Only the download coroutine is stopped. The song loading screen and the download
            // button are left as they are.
            StopCoroutine(musicLoadCoroutine);
            musicLoadCoroutine = null;
        }

        // Hide loading spinners
        if (mainLoadingSpinner != null)
        {
            // Both spinners are null-checked, so this can run before they are assigned.
            mainLoadingSpinner.SetActive(false);
        }
        if (loadingSpinner != null)
        {
            loadingSpinner.SetActive(false);
        }
    }

    /// <summary>
    /// Load level song.
    /// </summary>
    public void LoadLevelSong()
    {
        // Only one download runs at a time. The handle is kept so CancelSongDownload and
        // StopLoadingProfile can stop that same instance.
        if (musicLoadCoroutine == null)
        {
            musicLoadCoroutine = DownloadNetworkSong(songName);
            StartCoroutine (musicLoadCoroutine);
        }
    }
}
