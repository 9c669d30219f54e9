/*
 * Drives one level row in the search, recently downloaded or featured lists. SetResultData copies
 * a server entry into fields and labels, and the owning menu then passes itself in through one of
 * the Set...Reference methods. The row's button downloads the level through ServerManager when it
 * has no local data, and otherwise opens its level profile through whichever menu reference is
 * set. A finished download has its serialized data restamped with the row's server metadata and is
 * handed to GameManager. The four is... methods localize the length label from the PlayerPrefs
 * "English" index.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SearchResultLevel : MonoBehaviour
{
    private int ID;
    private string title;
    private string username;
    private int length;
    private string description;
    private string songName;
    private int rating;
    private string levelDataString;
    private int downloads;
    private int likes;
    private int version;
    private bool isFeatured;
    private bool usesNewSerializer;
    /// <summary>
    /// Kept so the downloaded data can be written back onto the same entry, and so the profile
    /// views receive the whole entry rather than the copied fields.
    /// </summary>
    private ServerManager.ServerLevelEntry levelEntry;
    [SerializeField] private Text titleText;
    [SerializeField] private Text usernameText;
    [SerializeField] private Text lengthText;
    [SerializeField] private Image difficultyImage;
    [SerializeField] private Text songText;
    [SerializeField] private Text downloadsText;
    [SerializeField] private Text likesText;
    [SerializeField] private Text versionText;
    [SerializeField] private Image actionButtonIcon;
    /// <summary>
    /// Decides both the button icon and whether DetermineButtonAction downloads or opens.
    /// </summary>
    private bool hasBeenDownloaded;

    [SerializeField] private Sprite downloadIcon;
    [SerializeField] private Sprite openIcon;

    private SearchMainMenu searchMenu;
    private RecentlyDownloadedMainMenu recentlyDownloadedMenu;
    private FeaturedMainMenu featuredMenu;
    private MiniProfile miniProfile;

    /// <summary>
    /// Fills the row from a server entry. It clears all four menu and profile references at the
    /// end, so the owner must call the Set...Reference methods after this call, not before it.
    /// </summary>
    public void SetResultData(ServerManager.ServerLevelEntry data, Sprite difficultyIcon, bool hasBeenDownloaded)
    {
        levelEntry = data;
        ID = data.ID;
        length = data.Length;
        title = data.Name;
        titleText.text = title;
        // Any one of the four featured or spotlight flags marks the level as featured. This value
        // is later written into the downloaded data.
        isFeatured = data.CurrentlyFeatured || data.PreviouslyFeatured || data.CurrentlyInSpotlight || data.PreviouslyInSpotlight;

        rating = data.Rating;
        username = data.Username;
        usernameText.text = username;
        difficultyImage.overrideSprite = difficultyIcon;
        description = data.Description;
        songName = data.SongName;
        songText.text = songName;
        usesNewSerializer = data.NewSerializer;
        downloads = data.Downloads;
        downloadsText.text = downloads.ToString();
        likes = data.Likes;
        likesText.text = likes.ToString();
        version = data.Version;
        versionText.text = $"Version #{version}";

        // The caller may say the level is downloaded while the entry carries no data. In that case
        // the data is fetched from GameManager by ID. If that also comes back null or empty, the
        // row is treated as not downloaded, and the button offers a download again.
        if (hasBeenDownloaded && string.IsNullOrEmpty(data.LevelData))
        {
            string dataResult = ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelDatum(data.ID);
            data.LevelData = dataResult;
            hasBeenDownloaded = !string.IsNullOrEmpty(data.LevelData);
        }

        levelDataString = data.LevelData;

        // Length codes map as 0 mini, 1 short and 2 medium. Any other value, including a negative
        // one, shows as long; for example, a length of 5 calls isLong.
        switch (length)
        {
            case 0:
                isMini();
                break;
            case 1:
                isShort();
                break;
            case 2:
                isMedium();
                break;
            default:
                isLong();
                break;
        }

        // The parameter may have been cleared above, so the field takes the corrected value.
        this.hasBeenDownloaded = hasBeenDownloaded;
        actionButtonIcon.overrideSprite = this.hasBeenDownloaded ? openIcon : downloadIcon;

        searchMenu = null;
        recentlyDownloadedMenu = null;
        featuredMenu = null;
        miniProfile = null;
    }

    public void SetSearchMenuReference(SearchMainMenu menu) => searchMenu = menu;

    public void SetRecentlyDownloadedMenuReference(RecentlyDownloadedMainMenu menu) => recentlyDownloadedMenu = menu;

    public void SetFeaturedMenuReference(FeaturedMainMenu menu) => featuredMenu = menu;

    public MiniProfile GetMiniProfileReference() => miniProfile;
    public void SetMiniProfileReference(MiniProfile profile) => miniProfile = profile;

    /// <summary>
    /// Wired to the row's action button. The icon chosen from hasBeenDownloaded shows which branch
    /// will run.
    /// </summary>
    public void DetermineButtonAction()
    {
        if (!hasBeenDownloaded) DownloadLevel();
        else OpenLevelProfile();
    }

    private void DownloadLevel()
    {
        // The outcome is delivered to ProcessLevelDownloadAttempt as a success flag plus the level
        // data string.
        ManagerBehaviour<ServerManager>.Instance.DownloadLevel(ID, ProcessLevelDownloadAttempt);
    }

    /// <summary>
    /// Callback for the download. On success, the string is parsed with the old or new serializer,
    /// as chosen by the entry's NewSerializer flag. It is then overwritten with this row's server
    /// metadata and serialized back with the same serializer. As a result, the stored copy carries
    /// the listing's ID, rating, length, counts, version and featured flag rather than whatever the
    /// uploaded data held.
    /// </summary>
    private void ProcessLevelDownloadAttempt(bool success, string levelData)
    {
        if (success)
        {
            levelDataString = levelData;

            if (!usesNewSerializer)
            {
                LevelData data = ConversionUtility.DeserializeFromString<LevelData>(levelDataString);
                data.SetServerID(ID);
                data.SetRating(rating);
                data.SetLength(length);
                data.SetUsername(username);
                data.SetDownloads(downloads);
                data.SetLoves(likes);
                data.SetVersion(version);
                data.SetFeaturedFlag(isFeatured);

                levelDataString = ConversionUtility.SerializeToString(data);
            }
            else
            {
                ServerLevelData data = ConversionUtility.NewDeserializeFromString<ServerLevelData>(levelDataString);
                data.ID = ID;
                data.Rating = rating;
                data.Length = length;
                data.Username = username;
                data.Downloads = downloads;
                data.Loves = likes;
                data.Version = version;
                data.Featured = isFeatured;

                levelDataString = ConversionUtility.NewSerializeToString(data);
            }

            // Written onto the entry so that the entry later passed to OpenLevelProfile carries
            // the downloaded data.
            levelEntry.LevelData = levelDataString;

            // Hands the restamped data to GameManager under the server ID.
            ManagerBehaviour<GameManager>.Instance.AddLevelToDownloadLists(ID, levelDataString);
        }
        else
        {
            // On failure, the row sets up an information-only dialog: no decision, no callbacks,
            // and the message from StatusMessages.NoServerConnectionFunc. The DialogBox scene is
            // then loaded additively on top of the current scene, so the list stays loaded
            // underneath.
            levelDataString = string.Empty;
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions
                (null, null, null);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }

        // The icon follows the result, so after a failed download the row keeps the download icon
        // and the button retries the download.
        hasBeenDownloaded = success;
        actionButtonIcon.overrideSprite = hasBeenDownloaded ? openIcon : downloadIcon;
    }

    /// <summary>
    /// The search menu takes priority and returns at once. Otherwise the recently downloaded menu
    /// is used if set, and a set mini profile is then called as well. So a row holding both of
    /// those references opens through both.
    /// </summary>
    private void OpenLevelProfile()
    {
        if (searchMenu != null)
        {
            searchMenu.OpenLevelProfile(levelEntry, this);
            return;
        }
        else if (recentlyDownloadedMenu != null)
        {
            recentlyDownloadedMenu.OpenLevelProfile(levelEntry, this);
        }

        if (miniProfile != null)
        {
            miniProfile.OpenLevelProfile(levelEntry, this);
        }
    }

    /// <summary>
    /// Follows the same priority as OpenLevelProfile, with the featured menu in the mini profile's
    /// place. The search menu is used alone when set; otherwise the recently downloaded menu runs,
    /// then the featured menu if set.
    /// </summary>
    public void OpenMiniProfile()
    {
        if (searchMenu != null)
        {
            searchMenu.OpenMiniProfile(username);
            return;
        }
        else if (recentlyDownloadedMenu != null)
        {
            recentlyDownloadedMenu.OpenMiniProfile(username);
        }

        if (featuredMenu != null)
        {
            featuredMenu.OpenMiniProfile(username);
        }
    }

    /// <summary>
    /// Refreshes the row after its level's details change and returns the new localized length
    /// label through newLengthText. The rating only picks the difficulty icon and is not stored in
    /// the rating field. The icon comes from the search menu when that is set, otherwise from the
    /// recently downloaded menu.
    /// </summary>
    public void UpdateDisplay(string levelName, string songName, int rating, int length, int downloads, int loves, int version, out string newLengthText)
    {
        title = levelName;
        titleText.text = levelName;

        this.length = length;
        this.songName = songName;
        songText.text = songName;

        this.downloads = downloads;
        downloadsText.text = downloads.ToString();

        likes = loves;
        likesText.text = likes.ToString();

        this.version = version;
        versionText.text = $"Version #{version.ToString()}";

        switch (length)
        {
            case 0:
                isMini();
                break;
            case 1:
                isShort();
                break;
            case 2:
                isMedium();
                break;
            default:
                isLong();
                break;
        }

        // Read after the switch so the caller gets the label just written.
        newLengthText = lengthText.text;

        difficultyImage.overrideSprite = searchMenu != null ? searchMenu.GetDifficultyIcon(rating) : recentlyDownloadedMenu.GetDifficultyIcon(rating);
    }

    /// <summary>
    /// Sets the label for length code 0. The PlayerPrefs "English" value is a language index from 0
    /// to 9, where 0 gives the English text, and a missing key reads as 0. Any index outside that
    /// range leaves the label as it was. isShort, isMedium and isLong follow the same scheme.
    /// </summary>
    public void isMini()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            lengthText.text = "Mini";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            lengthText.text = "Minúsculo";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            lengthText.text = "Minuscule";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            lengthText.text = "Piccolo";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            lengthText.text = "Minúsculo";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            lengthText.text = "I Vockël";
        }

			else if (PlayerPrefs.GetInt("English") == 6)
        {
            lengthText.text = "Minúsculo";
        }
			else if (PlayerPrefs.GetInt("English") == 7)
        {
            lengthText.text = "крошечный";
        }
			else if (PlayerPrefs.GetInt("English") == 8)
        {
            lengthText.text = "작은";
        }
			else if (PlayerPrefs.GetInt("English") == 9)
        {
            lengthText.text = "小";
        }
    }
    /// <summary>
    /// Label for length code 1.
    /// </summary>
    public void isShort()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            lengthText.text = "Short";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            lengthText.text = "Corto";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            lengthText.text = "Court";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            lengthText.text = "Corto";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            lengthText.text = "Baixo";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            lengthText.text = "I Shkurt";
        }
			else if (PlayerPrefs.GetInt("English") == 6)
        {
            lengthText.text = "Corto";
        }
			else if (PlayerPrefs.GetInt("English") == 7)
        {
            lengthText.text = "короткий";
        }
			else if (PlayerPrefs.GetInt("English") == 8)
        {
            lengthText.text = "짧은";
        }
			else if (PlayerPrefs.GetInt("English") == 9)
        {
            lengthText.text = "短";
        }
    }
    /// <summary>
    /// Label for length code 2.
    /// </summary>
    public void isMedium()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            lengthText.text = "Normal";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            lengthText.text = "Normal";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            lengthText.text = "Ordinaire";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            lengthText.text = "Normale";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            lengthText.text = "Normal";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            lengthText.text = "Normal";
        }

			else if (PlayerPrefs.GetInt("English") == 6)
        {
            lengthText.text = "Normal";
        }
			else if (PlayerPrefs.GetInt("English") == 7)
        {
            lengthText.text = "Нормальный";
        }
			else if (PlayerPrefs.GetInt("English") == 8)
        {
            lengthText.text = "표준";
        }
			else if (PlayerPrefs.GetInt("English") == 9)
        {
            lengthText.text = "正常";
        }
    }
    /// <summary>
    /// Label for every length code other than 0, 1 or 2.
    /// </summary>
    public void isLong()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            lengthText.text = "Long";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            lengthText.text = "Largo";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            lengthText.text = "Longue";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            lengthText.text = "Lungo";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            lengthText.text = "Longo";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            lengthText.text = "Gjatë";
        }
			else if (PlayerPrefs.GetInt("English") == 6)
        {
            lengthText.text = "Largo";
        }
			else if (PlayerPrefs.GetInt("English") == 7)
        {
            lengthText.text = "Длинный";
        }
			else if (PlayerPrefs.GetInt("English") == 8)
        {
            lengthText.text = "긴";
        }
			else if (PlayerPrefs.GetInt("English") == 9)
        {
            lengthText.text = "长";
        }
    }
}
