/*
 * Runs the level editor's front menu. On start it loads, or builds once, a map from each local
 * level ID to the PlayerPrefs key that holds the level and a flag choosing the older or newer
 * ConversionUtility deserializer. It then opens either the new-level form or a paged list of saved
 * levels. Open, copy, delete and save all look up the selected ID in that map. New IDs come from
 * LevelsCreated plus one, and SaveLevel writes LevelsCreated and the map back before UIEditorMode
 * writes the level. Prompts are set up on DialogManager and shown by loading the DialogBox scene
 * additively, and verification results arrive through LevelManager.OnVerificationEnd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Assets._Scripts._Data_Manager.Utility;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds the paging state (current page, total pages, selected ID) shared by the list methods, and
/// the rating chosen in the form, which CreateNewLevel, SaveLevel and SubmitLevel copy onto the
/// active CustomLevel.
/// </summary>
public class UIPreEditor : MonoBehaviour
{
    /// <summary>
    /// Sentinel for selectedLevel; while it is set, the ContainsKey checks in the open, copy and
    /// copy-details methods fail, so they do nothing, as long as no level is stored under -1.
    /// </summary>
    private const int NO_LEVEL_CHOICE = -1;

    [Tooltip("Menu for level creation option selection")]
    [SerializeField] private GameObject selectionMenu;
    [Tooltip("Menu for level creation option selection")]
    [SerializeField] private GameObject levelMenuBackground;
    [Tooltip("Menu for new level creation")]
    [SerializeField] private GameObject newLevelMenu;
    [Tooltip("Menu to view saved levels")]
    [SerializeField] private GameObject viewLevelsMenu;

    [Tooltip("Name of the level")]
    [SerializeField] private InputField nameField;
    [Tooltip("Description of the level")]
    [SerializeField] private InputField descriptionField;

    /// <summary>
    /// Sibling UIMusicSelection component fetched in Start; the create, open and copy flows call it
    /// to apply music or pass it to LevelManager.LoadLevel.
    /// </summary>
    private UIMusicSelection musicSelection;

    [Tooltip("Prefab of a general base for levels")]
    [SerializeField] private GameObject levelBase;

    [Tooltip("Creates a new level")]
    [SerializeField] private Button createButton;
    [Tooltip("Opens a saved level")]
    [SerializeField] private Button openButton;
    [Tooltip("Deletes a saved level")]
    [SerializeField] private Button deleteButton;
    [Tooltip("Menu for level creation option selection")]
    [SerializeField] private Button cancelButton;

    [Tooltip("Creates a new level")]
    [SerializeField] private Button detailsButton;
    [Tooltip("Creates a new level")]
    [SerializeField] private Button songButton;

    [Tooltip("Creates a new level")]
    [SerializeField] private GameObject tabsContainer;
    [Tooltip("Creates a new level")]
    [SerializeField] private GameObject detailsSection;
    [Tooltip("Creates a new level")]
    [SerializeField] private GameObject musicSection;

    [Tooltip("Creates a new level")]
    [SerializeField] private Color selectedTabColor;
    [Tooltip("Creates a new level")]
    [SerializeField] private Color unselectedTabColor;

    /// <summary>
    /// Must stay above zero: it is the divisor in every page count and the stride of each page
    /// slice.
    /// </summary>
    [SerializeField]
    private int numLevelsPerPage = 10; // Viewable number of levels per page.
    private bool isCreatingLevel; // Level creation flag. Applies to editor only.

    [Tooltip("Creates a new level")]
    [SerializeField] private GameObject mainMenu;
    [Tooltip("Creates a new level")]
    [SerializeField] private GameObject groupMenu;

    /// <summary>
    /// Difficulty index 0 to 6, set by ChooseRating and copied onto the level by CreateNewLevel,
    /// SaveLevel and SubmitLevel.
    /// </summary>
    private int rating;

    [Tooltip("Creates a new level")]
    [SerializeField] private GameObject ratingButtonContainer;

    [Tooltip("Creates a new level")]
    [SerializeField] private GameObject musicLineOptions;
    [Tooltip("Creates a new level")]
    [SerializeField] private GameObject saveOptions;

    [SerializeField] private List<Sprite> ratingIcons;

    // Attributes for level viewing.
    private Dictionary<int, LocalLevelDataEntry> serializationMap;

    [SerializeField]
    private GameObject savedLevelPrefab;

    [SerializeField]
    private Button leftButton;
    [SerializeField]
    private Button rightButton;

    [SerializeField]
    private Text viewPageText;

    /// <summary>
    /// Denominator of the page label; at least 1 once ShowViewMenu has run, and DeleteLevel only
    /// ever lowers it.
    /// </summary>
    private int totalLevelPages;
    /// <summary>
    /// 1-based page index; GoToViewPage wraps it between 1 and totalLevelPages.
    /// </summary>
    private int currentLevelPage;
    /// <summary>
    /// Local ID of the chosen row, or NO_LEVEL_CHOICE; it survives page changes, so the row is
    /// highlighted again when its page comes back.
    /// </summary>
    private int selectedLevel;

    [SerializeField]
    private GameObject viewGridLayout;
    [SerializeField]
    private GameObject songLoadingScreen;

    /// <summary>
    /// World y of the grid, captured when the list opens; FillGridLayoutEntries restores it so each
    /// new page starts scrolled to the top.
    /// </summary>
    private float scrollRectOriginalY;

    [SerializeField]
    private GameObject mainViewMenuMenu;
    [SerializeField]
    private GameObject copiedNameMenu;

    [SerializeField]
    private InputField copiedLevelName;
    [SerializeField]
    private InputField newLevelName;

    public Sprite createSpriteFade;
    public Sprite createSpriteNormal;

    public Image createImage;
    public Image shine;
    public Text LEVELtext;
    public Image trophy1;
    public Image trophy2;
    public Image trophy3;
    /// <summary>
    /// Five trophy sprites that ChooseRating puts on all three trophy images; choices 4, 5 and 6
    /// share the fifth.
    /// </summary>
    public Sprite trophy1sprite;
    public Sprite trophy2sprite;
    public Sprite trophy3sprite;
    public Sprite trophy4sprite;
    public Sprite trophy5sprite;

    /// <summary>
    /// Reads the creation flag from GameManager, loads or rebuilds the level map, opens the form
    /// that matches the flag, and subscribes to verification results.
    /// </summary>
    void Start()
    {
        this.musicSelection = this.gameObject.GetComponent<UIMusicSelection>();
        this.isCreatingLevel = GameManager.Instance.GetLevelCreationFlag();
        this.mainMenu.gameObject.SetActive(true);
        this.selectedLevel = NO_LEVEL_CHOICE;

        // Highest local ID handed out so far; 0 when the key is missing, in which case the rebuild
        // loop below never runs.
        int numSavedLevels = PlayerPrefs.GetInt("LevelsCreated");
        bool deprecatedEntriesExist = PlayerPrefs.HasKey("DataList");
        bool serializationMapExists = PlayerPrefs.HasKey("SerializationMap");
        // The DataList key is removed whenever it is present; nothing here reads it.
        if (deprecatedEntriesExist)
        {
            PlayerPrefs.DeleteKey("DataList");
        }
        // A stored map is used without checking its keys against PlayerPrefs; the probing below
        // runs only when no map has been saved yet.
        if (serializationMapExists)
        {
            string dataAddress = PlayerPrefs.GetString("SerializationMap");
            this.serializationMap = ConversionUtility.NewDeserializeFromString<Dictionary<int, LocalLevelDataEntry>>(dataAddress);
        }
        else
        {
            this.serializationMap = new Dictionary<int, LocalLevelDataEntry>();

            // Probes LevelData1 up to LevelDataN in turn; IDs with no stored key, for example
            // levels removed by DeleteLevel, are gaps and get no entry.
            for (int i = 1; i <= numSavedLevels; i++)
            {
                int currentLevelID = i;

                // Address of the saved level data.
                string dataAddress = string.Format("LevelData{0}", currentLevelID);

                // Check if the level exists. Otherwise, jump to the next level ID.
                if (PlayerPrefs.HasKey(dataAddress))
                {
                    string data = PlayerPrefs.GetString(dataAddress);

                    // Attempt to deserialize the data with the previous deserializer.
                    try
                    {
                        // The old deserializer is tried first and a success records flag false;
                        // only a throw falls through to the new one, which records flag true.
                        LevelData level = ConversionUtility.DeserializeFromString<LevelData>(data);
                        serializationMap.Add(i, new LocalLevelDataEntry(false, dataAddress));
                    }
                    // If the data cannot be deserialized by the previous deserializer, assume that it has been serialized with the new scheme.
                    catch (Exception)
                    {
                        try
                        {
                            LocalLevelData levelData = ConversionUtility.NewDeserializeFromString<LocalLevelData>(data);
                            serializationMap.Add(i, new LocalLevelDataEntry(true, dataAddress));
                        }
                        // If the data cannot be deserialized by the new deserializer, discard the data.
                        catch (Exception)
                        {
                            // Data that neither deserializer can read is deleted and left out of
                            // the map. Only the highest ID hands its number back, so a new level
                            // never takes the ID of one still saved.
                            if (i == numSavedLevels)
                            {
                                PlayerPrefs.SetInt("LevelsCreated", numSavedLevels - 1);
                            }
                            PlayerPrefs.DeleteKey(dataAddress);
                        }
                    }
                }
            }

            // Saving the rebuilt map means this probing happens only once; SaveLevel and
            // DeleteLevel keep the map current afterwards.
            string serializedSerialMap = ConversionUtility.NewSerializeToString<Dictionary<int, LocalLevelDataEntry>>(serializationMap);
            PlayerPrefs.SetString("SerializationMap", serializedSerialMap);
        }

        // Creation mode resets the rating to 0 before showing a blank form; otherwise the
        // saved-level list opens.
        if (isCreatingLevel)
        {
            this.ChooseRating(0);
            this.ShowNewMenu();
        }
        else
        {
            this.ShowViewMenu();
        }

        // OnVerificationEnd is reached through the type, so the handler stays attached until
        // OnDestroy removes it; without that, a destroyed menu would still be called.
        LevelManager.OnVerificationEnd += this.EvaluateVerificationResult;
    }

    private void OnDestroy()
    {
        LevelManager.OnVerificationEnd -= this.EvaluateVerificationResult;
    }

    #region UI Methods.
    /// <summary>
    /// Turns selectionMenu off and levelMenuBackground on; HideSelectionSection swaps them back.
    /// </summary>
    public void ShowSelectionSection()
    {
        this.selectionMenu.SetActive(false);
        this.levelMenuBackground.SetActive(true);
    } // Hides selection menu.

    public void HideSelectionSection()
    {
        this.levelMenuBackground.SetActive(false);
        this.selectionMenu.SetActive(true);
    } // Shows selection menu.

    /// <summary>
    /// Hides mainMenu and re-enables the song, details and create buttons that CreateNewLevel turns
    /// off. It is the dismiss action after a successful save and the third action of the deletion
    /// prompt.
    /// </summary>
    public void HideSelectionMenu()
    {
        this.mainMenu.SetActive(false);
        this.songButton.interactable = this.detailsButton.interactable = this.createButton.interactable = true;
    } // Re-activates main menu UI components and hides selection menu.

    /// <summary>
    /// Hides the list and empties both text fields, so a new level never starts with text left from
    /// an earlier one.
    /// </summary>
    public void ShowNewMenu()
    {
        this.tabsContainer.SetActive(true);

        this.HideViewMenu();
        this.nameField.text = this.descriptionField.text = string.Empty;
        this.newLevelMenu.SetActive(true);
    } // Shows level menu for new level creation.

    public void HideNewMenu()
    {
        this.newLevelMenu.SetActive(false);
        this.tabsContainer.SetActive(false);
    } // Hides new level menu.

    /// <summary>
    /// Builds only the first page. Every map entry whose key exists is deserialized, but rows stop
    /// once numLevelsPerPage have been made. It must run before any paging, since it records the
    /// grid's scroll origin and resets the page to 1.
    /// </summary>
    public void ShowViewMenu()
    {
        this.HideNewMenu();

        this.scrollRectOriginalY = this.viewGridLayout.transform.position.y;
        // LevelsCreated counts ID slots, gaps included, so it can exceed the number of map
        // entries; the page count below is capped by the map size.
        int numSavedLevels = PlayerPrefs.GetInt("LevelsCreated");

        this.currentLevelPage = 1;
        int levelEntries = 0;
        // Iterate all saved levels.
        foreach (KeyValuePair<int, LocalLevelDataEntry> mapEntry in this.serializationMap)
        {
            LocalLevelDataEntry serializationMethod = mapEntry.Value;
            string prefName = serializationMethod.DataPrefName;
            // The flag chooses between LocalLevelData properties and LevelData getters; both
            // branches build the same row.
            bool useNewDeserializer = serializationMethod.UseNewDeserializer;
            if (PlayerPrefs.HasKey(prefName))
            {
                string data = PlayerPrefs.GetString(prefName);
                if (useNewDeserializer)
                {
                    LocalLevelData deserializedLevelData = ConversionUtility.NewDeserializeFromString<LocalLevelData>(data);
                    // The page cap is checked after deserializing, so entries past the first page
                    // are read and then dropped.
                    if (levelEntries < this.numLevelsPerPage)
                    {
                        levelEntries++;
                        GameObject savedLevelEntry = Instantiate(this.savedLevelPrefab);
                        SavedLevelInfo levelInfo = savedLevelEntry.GetComponent<SavedLevelInfo>();
                        string levelName = deserializedLevelData.Name;
                        int rating = deserializedLevelData.Rating;
                        int length = deserializedLevelData.Length;
                        string songName = deserializedLevelData.SongName;
                        bool isOnServer = deserializedLevelData.IsOnServer;
                        int localID = deserializedLevelData.LocalID;
                        levelInfo.SetLocalID(localID);

                        // Set level name.
                        levelInfo.SetLevelName(levelName);

                        // Set verified flag.
                        levelInfo.SetSongName(songName);
                        if (isOnServer) { levelInfo.Verfied(); }
                        else { levelInfo.NotVerified(); }

                        // Set rating icon.
                        switch (rating)
                        {
                            // Ratings 0 to 5 get their own icon; 6 and any other value fall to the
                            // extreme ghost icon.
                            case 0: levelInfo.isEasy(); break;
                            case 1: levelInfo.isNormal(); break;
                            case 2: levelInfo.isHard(); break;
                            case 3: levelInfo.isVeryHard(); break;
                            case 4: levelInfo.isEasyGhost(); break;
                            case 5: levelInfo.isMediumGhost(); break;
                            default: levelInfo.isExtremeGhost(); break;
                        }

                        // Set length icon.
                        switch (length)
                        {
                            // Lengths 0 to 2 get their own icon; 3 or any other value shows as
                            // long.
                            case 0: levelInfo.isMini(); break;
                            case 1: levelInfo.isShort(); break;
                            case 2: levelInfo.isMedium(); break;
                            default: levelInfo.isLong(); break;
                        }

                        // Set specific callback for button.
                        savedLevelEntry.transform.SetParent(this.viewGridLayout.transform);
                        // SetParent keeps world scale by default, so the local scale is reset to
                        // one to match the grid's layout.
                        savedLevelEntry.transform.localScale = Vector3.one;
                        levelInfo.SetPreEditorUI(this);
                    }
                }
                else
                {
                    LevelData level = ConversionUtility.DeserializeFromString<LevelData>(data);
                    if (levelEntries < this.numLevelsPerPage)
                    {
                        levelEntries++;
                        GameObject savedLevelEntry = Instantiate(this.savedLevelPrefab);
                        SavedLevelInfo levelInfo = savedLevelEntry.GetComponent<SavedLevelInfo>();
                        string levelName = level.GetName();
                        int rating = level.GetRating();
                        int length = level.GetLength();
                        string songName = level.GetSongName();
                        bool isOnServer = level.GetServerFlag();
                        int localID = level.GetLocalID();
                        levelInfo.SetLocalID(localID);

                        // Set level name.
                        levelInfo.SetLevelName(levelName);

                        // Set verified flag.
                        levelInfo.SetSongName(songName);
                        if (isOnServer) { levelInfo.Verfied(); }
                        else { levelInfo.NotVerified(); }

                        // Set rating icon.
                        switch (rating)
                        {
                            case 0: levelInfo.isEasy(); break;
                            case 1: levelInfo.isNormal(); break;
                            case 2: levelInfo.isHard(); break;
                            case 3: levelInfo.isVeryHard(); break;
                            case 4: levelInfo.isEasyGhost(); break;
                            case 5: levelInfo.isMediumGhost(); break;
                            default: levelInfo.isExtremeGhost(); break;
                        }

                        // Set length icon.
                        switch (length)
                        {
                            case 0: levelInfo.isMini(); break;
                            case 1: levelInfo.isShort(); break;
                            case 2: levelInfo.isMedium(); break;
                            default: levelInfo.isLong(); break;
                        }

                        // Set specific callback for button.
                        savedLevelEntry.transform.SetParent(this.viewGridLayout.transform);
                        savedLevelEntry.transform.localScale = Vector3.one;
                        levelInfo.SetPreEditorUI(this);
                    }
                }
            }
        }

        // Processes page icons.
        this.totalLevelPages = numSavedLevels / this.numLevelsPerPage + (numSavedLevels % this.numLevelsPerPage == 0 ? 0 : 1);
        // Ceiling division with a floor of 1: 23 saved slots at 10 per page gives 2 + 1 = 3 pages,
        // and 0 slots gives 1.
        this.totalLevelPages = Mathf.Max(this.totalLevelPages, 1);

        int numSerializableSavedLevels = serializationMap.Count / this.numLevelsPerPage + (serializationMap.Count % this.numLevelsPerPage == 0 ? 0 : 1);
        numSerializableSavedLevels = Mathf.Max(numSerializableSavedLevels, 1);
        // Caps pages by the real map size: with 23 slots but 15 map entries, the map gives 2
        // pages, so 2 is used.
        if (numSerializableSavedLevels < this.totalLevelPages)
        {
            this.totalLevelPages = numSerializableSavedLevels;
        }

        // With a single page both arrows are hidden.
        if (totalLevelPages == 1)
        {
            this.leftButton.gameObject.SetActive(false);
            this.rightButton.gameObject.SetActive(false);
        }
        // After the Max above, totalLevelPages is at least 1, so the page label is always shown.
        this.viewPageText.gameObject.SetActive(totalLevelPages > 0);
        this.viewPageText.text = string.Format("{0} / {1}", this.currentLevelPage, this.totalLevelPages);
        this.viewLevelsMenu.SetActive(true);
    } // Instantiates a savable level and displays it in the view level menu.

    /// <summary>
    /// Called with a row's ID; IDs not in the map are ignored. For a known ID, open is enabled,
    /// while delete is enabled only when the highlighted row reports not verified.
    /// </summary>
    public void SetSelectedLevelChoice(int ID)
    {
        if (this.serializationMap.ContainsKey(ID))
        {
            this.selectedLevel = ID;
            bool isVerifiedLevel = this.LookForSelectedLevelChoice();
            this.openButton.interactable = true;
            this.deleteButton.interactable = !isVerifiedLevel; // Cannot delete server-verified levels.
        }
    } // Marks the selected level among the view level entries on scroll menu

    /// <summary>
    /// Walks every grid child, highlights the one whose local ID equals selectedLevel, deselects
    /// the rest, and returns that row's verified flag. It returns true when nothing is selected or
    /// the selected row is not on the current page, which leaves delete disabled. Every child must
    /// carry SavedLevelInfo.
    /// </summary>
    private bool LookForSelectedLevelChoice()
    {
        bool isVerified = true; // Initialize state as true as default state in case no level is selected in view menu, thus prompting the deletion confirmation prompt.
        if (this.selectedLevel != NO_LEVEL_CHOICE)
        {
            for (int i = 0; i < this.viewGridLayout.transform.childCount; i++)
            {
                SavedLevelInfo child = this.viewGridLayout.transform.GetChild(i).GetComponent<SavedLevelInfo>();
                if (child.GetLocalID() == this.selectedLevel)
                {
                    child.SelectEntry();
                    isVerified = child.GetVerifiedFlag();
                }
                else
                {
                    child.DeselectEntry();
                }
            }
        }
        return isVerified;
    }

    /// <summary>
    /// Show next page, adjust page number and scroll to top.
    /// </summary>
    public void GoToViewPage(int direction)
    {
        // Detaching before Destroy drops childCount at once; Destroy only takes effect at the end
        // of the frame, so without SetParent(null) this loop would never end.
        while (this.viewGridLayout.transform.childCount > 0)
        {
            Transform child = this.viewGridLayout.transform.GetChild(0);
            child.transform.SetParent(null);
            Destroy(child.gameObject);
        }

        // With 3 pages, -1 from page 1 gives 3 and +1 from page 3 gives 1; any other move just
        // adds direction, so callers pass 1 or -1.
        if (direction < 0 && this.currentLevelPage == 1)
        {
            this.currentLevelPage = this.totalLevelPages;
        }
        else if (direction > 0 && this.currentLevelPage == this.totalLevelPages)
        {
            this.currentLevelPage = 1;
        }
        else
        {
            this.currentLevelPage += direction;
        }
        this.viewPageText.text = string.Format("{0} / {1}", this.currentLevelPage, this.totalLevelPages);
        this.FillGridLayoutEntries();
    }

    /// <summary>
    /// Rebuilds the rows for currentLevelPage by slicing the map in its enumeration order, then
    /// reapplies the highlight. It needs scrollRectOriginalY from ShowViewMenu and an empty grid.
    /// </summary>
    private void FillGridLayoutEntries()
    {
        this.viewGridLayout.transform.position = new Vector3(this.viewGridLayout.transform.position.x, this.scrollRectOriginalY, this.viewGridLayout.transform.position.z);

        // ToList gives indexable order, so each page is one contiguous slice of the entries.
        List<KeyValuePair<int, LocalLevelDataEntry>> mapEntryList = this.serializationMap.ToList();

        int beginCount = (this.currentLevelPage - 1) * this.numLevelsPerPage;
        // The last page may be short: page 2 of 15 entries at 10 per page gives begin 10; 10 + 10
        // > 15, so 5 rows, end 15, and the loop reads list indices 10 to 14.
        int numIteration = beginCount + this.numLevelsPerPage <= mapEntryList.Count ? this.numLevelsPerPage : mapEntryList.Count - beginCount;
        int endCount = beginCount + numIteration;

        // Shifted to 1-based so the loop bound is inclusive; the list index subtracts 1 again.
        beginCount++;
        for (int i = beginCount; i <= endCount; i++)
        {
            KeyValuePair<int, LocalLevelDataEntry> mapEntry = mapEntryList[i - 1];
            LocalLevelDataEntry serialMethod = mapEntry.Value;
            // The PlayerPrefs key is built from the map key as LevelData plus the ID; a missing
            // key leaves that slot empty, so a page can show fewer rows.
            string data_address = string.Format("LevelData{0}", mapEntry.Key);
            if (serialMethod.UseNewDeserializer)
            {
                if (PlayerPrefs.HasKey(data_address))
                {
                    string data = PlayerPrefs.GetString(data_address);
                    LocalLevelData deserializedLevelData = ConversionUtility.NewDeserializeFromString<LocalLevelData>(data);
                    GameObject savedLevelEntry = Instantiate(this.savedLevelPrefab);
                    SavedLevelInfo levelInfo = savedLevelEntry.GetComponent<SavedLevelInfo>();
                    string levelName = deserializedLevelData.Name;
                    int rating = deserializedLevelData.Rating;
                    int length = deserializedLevelData.Length;
                    string songName = deserializedLevelData.SongName;
                    bool isOnServer = deserializedLevelData.IsOnServer;
                    int localID = deserializedLevelData.LocalID;
                    levelInfo.SetLocalID(localID);

                    // Set level name.
                    levelInfo.SetLevelName(levelName);

                    // Set verified flag.
                    levelInfo.SetSongName(songName);
                    if (isOnServer) { levelInfo.Verfied(); }
                    else { levelInfo.NotVerified(); }

                    // Set rating icon.
                    switch (rating)
                    {
                        case 0: levelInfo.isEasy(); break;
                        case 1: levelInfo.isNormal(); break;
                        case 2: levelInfo.isHard(); break;
                        case 3: levelInfo.isVeryHard(); break;
                        case 4: levelInfo.isEasyGhost(); break;
                        case 5: levelInfo.isMediumGhost(); break;
                        default: levelInfo.isExtremeGhost(); break;
                    }

                    // Set length icon.
                    switch (length)
                    {
                        case 0: levelInfo.isMini(); break;
                        case 1: levelInfo.isShort(); break;
                        case 2: levelInfo.isMedium(); break;
                        default: levelInfo.isLong(); break;
                    }

                    // Set specific callback for button.
                    savedLevelEntry.transform.SetParent(this.viewGridLayout.transform);
                    savedLevelEntry.transform.localScale = Vector3.one;
                    levelInfo.SetPreEditorUI(this);
                }
            }
            else
            {
                if (PlayerPrefs.HasKey(data_address))
                {
                    string data = PlayerPrefs.GetString(data_address);
                    LevelData level = ConversionUtility.DeserializeFromString<LevelData>(data);
                    GameObject savedLevelEntry = Instantiate(this.savedLevelPrefab);
                    SavedLevelInfo levelInfo = savedLevelEntry.GetComponent<SavedLevelInfo>();
                    string levelName = level.GetName();
                    int rating = level.GetRating();
                    int length = level.GetLength();
                    string songName = level.GetSongName();
                    bool isOnServer = level.GetServerFlag();
                    int localID = level.GetLocalID();
                    levelInfo.SetLocalID(localID);

                    // Set level name.
                    levelInfo.SetLevelName(levelName);

                    // Set verified flag.
                    levelInfo.SetSongName(songName);
                    if (isOnServer) { levelInfo.Verfied(); }
                    else { levelInfo.NotVerified(); }

                    // Set rating icon.
                    switch (rating)
                    {
                        case 0: levelInfo.isEasy(); break;
                        case 1: levelInfo.isNormal(); break;
                        case 2: levelInfo.isHard(); break;
                        case 3: levelInfo.isVeryHard(); break;
                        case 4: levelInfo.isEasyGhost(); break;
                        case 5: levelInfo.isMediumGhost(); break;
                        default: levelInfo.isExtremeGhost(); break;
                    }

                    // Set length icon.
                    switch (length)
                    {
                        case 0: levelInfo.isMini(); break;
                        case 1: levelInfo.isShort(); break;
                        case 2: levelInfo.isMedium(); break;
                        default: levelInfo.isLong(); break;
                    }

                    // Set specific callback for button.
                    savedLevelEntry.transform.SetParent(this.viewGridLayout.transform);
                    savedLevelEntry.transform.localScale = Vector3.one;
                    levelInfo.SetPreEditorUI(this);
                }
            }
        }

        // Re-highlights the selected row if it landed on this page.
        this.LookForSelectedLevelChoice();
    } // Sets entries on grid layout when switching pages in the view level menu.

    public void HideViewMenu()
    {
        this.viewLevelsMenu.SetActive(false);
    } // Hides view menu.
    #endregion

    #region Level Options
    /// <summary>
    /// Resets the static editor-piece flag and turns multi-touch off before the main menu scene
    /// replaces this one.
    /// </summary>
    public void GoBackToMainMenu()
    {
        DashPlayer.isEditorPiece = false;
        Input.multiTouchEnabled = false;
        SceneManager.LoadScene("NewMainMenu");
    } // Loads the main menu.

    /// <summary>
    /// Fills the copy dialog: copiedLevelName shows the source level's stored name, read with the
    /// deserializer its entry names, and newLevelName is emptied. Does nothing when no level is
    /// selected or its key is gone.
    /// </summary>
    public void PrepCopyDetails()
    {
        if (this.serializationMap.ContainsKey(this.selectedLevel))
        {
            LocalLevelDataEntry serializationMethod = this.serializationMap[this.selectedLevel];
            string prefName = serializationMethod.DataPrefName;
            if (PlayerPrefs.HasKey(prefName))
            {
                string serializedData = PlayerPrefs.GetString(prefName);
                if (serializationMethod.UseNewDeserializer)
                {
                    LocalLevelData data = ConversionUtility.NewDeserializeFromString<LocalLevelData>(serializedData);
                    this.copiedLevelName.text = data.Name;
                }
                else
                {
                    LevelData data = ConversionUtility.DeserializeFromString<LevelData>(serializedData);
                    this.copiedLevelName.text = data.GetName();
                }

                this.newLevelName.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Creates a new level.
    /// </summary>
    public void CreateNewLevel()
    {
        // Disables the form buttons so the create flow cannot start twice; HideSelectionMenu turns
        // them back on.
        this.songButton.interactable = this.detailsButton.interactable = this.createButton.interactable = false;
        this.musicSelection.DisablePlaylistToggles();
        // The next ID is LevelsCreated + 1, or 1 when the key is missing. LevelsCreated is not
        // changed here; SaveLevel raises it.
        int newLevelID = PlayerPrefs.HasKey("LevelsCreated") ? PlayerPrefs.GetInt("LevelsCreated") : 0;
        newLevelID++;

        // Controllers are set up before the level base is made, and the level is registered as
        // active before ProcessLevelCreation runs on it.
        LevelManager.Instance.InitializeControllers(this.mainMenu, this.groupMenu);

        GameObject level = Instantiate(this.levelBase);
        CustomLevel lvl = level.GetComponent<CustomLevel>();
        lvl.SetLocalID(newLevelID);
        LevelManager.Instance.SetActiveCreatedLevel(lvl);
        LevelManager.Instance.ProcessLevelCreation();
        // An empty name becomes Untitled plus the ID, so with LevelsCreated at 4 it reads Untitled
        // 5; the field is updated too, so the form shows it.
        if (string.IsNullOrEmpty(this.nameField.text))
        {
            this.nameField.text = string.Format("Untitled {0}", newLevelID);
        }
        lvl.SetLevelName(this.nameField.text);
        lvl.SetLevelDescription(this.descriptionField.text);
        lvl.SetRating(this.rating);
        lvl.SetSpeedBoosterFixFlag(true);

        // Music is applied last, after the name, description, rating and speed booster flag are
        // set.
        this.musicSelection.ApplyMusicToLevel(false);
    } //Creates a new level.

    /// <summary>
    /// Opens the selected level. It sets up a fresh level base the same way CreateNewLevel does,
    /// but without assigning an ID, then passes the stored data, read with the deserializer its
    /// entry names, to LevelManager.LoadLevel. Does nothing for an unknown ID or a missing key.
    /// </summary>
    public void ChooseSavedLevel()
    {
        if (this.serializationMap.ContainsKey(this.selectedLevel))
        {
            LocalLevelDataEntry dataEntry = this.serializationMap[this.selectedLevel];
            string prefName = dataEntry.DataPrefName;
            if (PlayerPrefs.HasKey(prefName))
            {
                string dataName = PlayerPrefs.GetString(prefName);
                this.deleteButton.interactable = this.cancelButton.interactable = this.openButton.interactable = false;

                LevelManager.Instance.InitializeControllers(this.mainMenu, this.groupMenu);

                GameObject level = Instantiate(this.levelBase);
                CustomLevel lvl = level.GetComponent<CustomLevel>();
                LevelManager.Instance.SetActiveCreatedLevel(lvl);
                LevelManager.Instance.ProcessLevelCreation();

                if (dataEntry.UseNewDeserializer)
                {
                    LocalLevelData data = ConversionUtility.NewDeserializeFromString<LocalLevelData>(dataName);
                    LevelManager.Instance.LoadLevel(this.musicSelection, data);
                }
                else
                {
                    LevelData data = ConversionUtility.DeserializeFromString<LevelData>(dataName);
                    LevelManager.Instance.LoadLevel(this.musicSelection, data);
                }
            }
        }
    } // Opens the chosen saved level.

    /// <summary>
    /// Opens a copy of the selected level under a new ID taken the same way as in CreateNewLevel,
    /// named from newLevelName or Untitled plus the ID.
    /// </summary>
    public void CreateLevelFromCopy()
    {
        if (this.serializationMap.ContainsKey(this.selectedLevel))
        {
            LocalLevelDataEntry dataEntry = this.serializationMap[this.selectedLevel];

            this.deleteButton.interactable = this.cancelButton.interactable = this.openButton.interactable = false;
            int newLevelID = PlayerPrefs.HasKey("LevelsCreated") ? PlayerPrefs.GetInt("LevelsCreated") : 0;
            newLevelID++;

            LevelManager.Instance.InitializeControllers(this.mainMenu, this.groupMenu);

            GameObject level = Instantiate(this.levelBase);
            CustomLevel lvl = level.GetComponent<CustomLevel>();
            lvl.SetLocalID(newLevelID);
            LevelManager.Instance.SetActiveCreatedLevel(lvl);
            LevelManager.Instance.ProcessLevelCreation();
            if (string.IsNullOrEmpty(this.newLevelName.text))
            {
                this.newLevelName.text = string.Format("Untitled {0}", newLevelID);
            }

            lvl.SetSpeedBoosterFixFlag(true);

            string save_address = dataEntry.DataPrefName;
            // If the source key is missing, the level base is still created and registered, but
            // nothing is loaded into it.
            if (PlayerPrefs.HasKey(save_address))
            {
                string data = PlayerPrefs.GetString(save_address);
                // The new-format record is rebuilt from the source fields except the leading
                // false, the new ID, -1 and the new name. The old-format branch sets the same name
                // and ID, server ID -1 and server flag false.
                if (dataEntry.UseNewDeserializer)
                {
                    LocalLevelData localLevelData = ConversionUtility.NewDeserializeFromString<LocalLevelData>(data);
                    localLevelData = new LocalLevelData(false, localLevelData.FixedSpeedBoosters, localLevelData.EndLevelAfterLine, newLevelID, -1, localLevelData.Rating, localLevelData.PlaylistID, localLevelData.AlbumID, localLevelData.SongID,
                    localLevelData.SpikeRowID, localLevelData.VehicleID, localLevelData.GroundID, localLevelData.WhiteBackgroundID, localLevelData.Length, this.newLevelName.text, localLevelData.Description, localLevelData.SongName, localLevelData.GridSize,
                    localLevelData.ObstacleData, localLevelData.MusicLineData, localLevelData.StartPositions);
                    LevelManager.Instance.LoadLevel(this.musicSelection, localLevelData);
                }
                else
                {
                    LevelData levelData = ConversionUtility.DeserializeFromString<LevelData>(data);
                    levelData.SetName(this.newLevelName.text);
                    levelData.SetLocalID(newLevelID);
                    levelData.SetServerID(-1);
                    levelData.SetServerFlag(false);
                    LevelManager.Instance.LoadLevel(this.musicSelection, levelData);
                }
            }
        }
    } // Copies the level and opens it in Editor Mode.

    public void ToggleCreateButton()
    {
    }
    #endregion

    #region EDITOR UI METHODS
    /// <summary>
    /// Tab colours rely on child order: child 0 of tabsContainer pairs with the details section and
    /// child 1 with the music section.
    /// </summary>
    public void ShowDetailsSection()
    {
        this.tabsContainer.transform.GetChild(0).GetComponent<Image>().color = this.selectedTabColor;
        this.detailsSection.SetActive(true);
    } // Shows the details section in editor.

    public void HideDetailsSection()
    {
        this.tabsContainer.transform.GetChild(0).GetComponent<Image>().color = this.unselectedTabColor;
        this.detailsSection.SetActive(false);
    } // Hides the details section in editor.

    public void ShowMusicSection()
    {
        this.tabsContainer.transform.GetChild(1).GetComponent<Image>().color = this.selectedTabColor;
        this.musicSection.SetActive(true);
    } // Shows the music section in editor.

    public void HideMusicSection()
    {
        this.tabsContainer.transform.GetChild(1).GetComponent<Image>().color = this.unselectedTabColor;
        this.musicSection.SetActive(false);
    } // Hides the music section in editor.

    /// <summary>
    /// Stores the choice and redraws the trophies: choices 0 to 3 put sprites one to four on all
    /// three trophies, and 4 to 6 all use the fifth. The shine moves to a fixed spot for each
    /// choice, at y 296.9 for 0 to 3 and y 225 for 4 to 6. A value outside 0 to 6 is stored but
    /// changes no image.
    /// </summary>
    public void ChooseRating(int choice)
    {
        this.rating = choice;
        if (this.rating == 0)
        {
            this.trophy1.sprite = this.trophy1sprite;
            this.trophy2.sprite = this.trophy1sprite;
            this.trophy3.sprite = this.trophy1sprite;
            this.shine.GetComponent<RectTransform>().localPosition = new Vector3(-112.8f, 296.9f, 0f);
        }
        else if (this.rating == 1)
        {
            this.trophy1.sprite = this.trophy2sprite;
            this.trophy2.sprite = this.trophy2sprite;
            this.trophy3.sprite = this.trophy2sprite;
            this.shine.GetComponent<RectTransform>().localPosition = new Vector3(-37.5f, 296.9f, 0f);
        }
        else if (this.rating == 2)
        {
            this.trophy1.sprite = this.trophy3sprite;
            this.trophy2.sprite = this.trophy3sprite;
            this.trophy3.sprite = this.trophy3sprite;
            this.shine.GetComponent<RectTransform>().localPosition = new Vector3(37.5f, 296.9f, 0f);
        }
        else if (this.rating == 3)
        {
            this.trophy1.sprite = this.trophy4sprite;
            this.trophy2.sprite = this.trophy4sprite;
            this.trophy3.sprite = this.trophy4sprite;
            this.shine.GetComponent<RectTransform>().localPosition = new Vector3(112.5f, 296.9f, 0f);
        }
        else if (this.rating == 4)
        {
            this.trophy1.sprite = this.trophy5sprite;
            this.trophy2.sprite = this.trophy5sprite;
            this.trophy3.sprite = this.trophy5sprite;
            this.shine.GetComponent<RectTransform>().localPosition = new Vector3(-75f, 225f, 0f);

        }
        else if (this.rating == 5)
        {
            this.trophy1.sprite = this.trophy5sprite;
            this.trophy2.sprite = this.trophy5sprite;
            this.trophy3.sprite = this.trophy5sprite;
            this.shine.GetComponent<RectTransform>().localPosition = new Vector3(0f, 225f, 0f);

        }
        else if (this.rating == 6)
        {
            this.trophy1.sprite = this.trophy5sprite;
            this.trophy2.sprite = this.trophy5sprite;
            this.trophy3.sprite = this.trophy5sprite;
            this.shine.GetComponent<RectTransform>().localPosition = new Vector3(75f, 225f, 0f);

        }
    } // Set difficulty.

    /// <summary>
    /// Switches to the music step. It clears editor selections and modes on the active level if one
    /// exists, hides the list, the tabs and the create, open and cancel buttons, then shows the
    /// form with the music section and line options and opens UIMusicSelection.
    /// </summary>
    public void DisplayMusicSelectionMenu()
    {
        // Deselect min / max length selections.
        CustomLevel level = LevelManager.Instance.GetActiveCreatedLevel();
        if (level != null)
        {
            LevelController controller = level.GetLevelController();
            // Any exception from the controller calls is swallowed so the menu still opens; once
            // one call throws, the rest of the block is skipped.
            try
            {
                controller.DeselectCell();
                controller.DeselectObstacles();

                controller.TurnOffFreeScale();
                controller.TurnOffColorModification();
                controller.TurnOffLayerModification();
            }
            catch { }
        }

        this.viewLevelsMenu.SetActive(false);
        this.tabsContainer.SetActive(false);
        this.createButton.gameObject.SetActive(false);
        this.openButton.gameObject.SetActive(false);
        this.cancelButton.gameObject.SetActive(false);

        this.newLevelMenu.SetActive(true);
        this.HideDetailsSection();
        this.ShowMusicSection();
        this.musicLineOptions.SetActive(true);
        this.saveOptions.SetActive(false);
        this.gameObject.GetComponent<UIMusicSelection>().OpenMenu();

        // The loading screen is hidden and mainMenu shown last, after the sections are arranged.
        this.songLoadingScreen.SetActive(false);
        this.mainMenu.SetActive(true);
    }

    /// <summary>
    /// Same shape as DisplayMusicSelectionMenu but for the save step; it has no null check, so an
    /// active created level must exist.
    /// </summary>
    public void DisplaySaveMenu()
    {
        // Deselect min / max length selections.
        CustomLevel level = LevelManager.Instance.GetActiveCreatedLevel();
        LevelController controller = level.GetLevelController();
        try
        {
            controller.DeselectCell();
            controller.DeselectObstacles();

            controller.TurnOffFreeScale();
            controller.TurnOffColorModification();
            controller.TurnOffLayerModification();
        }
        catch { }

        this.tabsContainer.SetActive(false);
        this.createButton.gameObject.SetActive(false);
        this.openButton.gameObject.SetActive(false);
        this.cancelButton.gameObject.SetActive(false);

        this.HideMusicSection();
        this.viewLevelsMenu.SetActive(false);
        this.newLevelMenu.SetActive(true);
        this.ShowDetailsSection();
        this.musicLineOptions.SetActive(false);
        this.saveOptions.SetActive(true);

        // A level already on the server keeps its name and rating fixed: the name field and all
        // seven rating buttons are made non-interactive.
        bool isOnServer = level.GetServerFlag();
        this.nameField.text = level.GetName();
        this.nameField.interactable = !isOnServer;
        this.descriptionField.text = level.GetDescription();
        // Seven buttons match ChooseRating's choices 0 to 6; the container needs at least seven
        // children.
        for (int i = 0; i < 7; i++)
        {
            this.ratingButtonContainer.transform.GetChild(i).GetComponent<Button>().interactable = !isOnServer;
        }
        // ChooseRating both sets the stored rating and redraws the trophies from the level's
        // value.
        this.ChooseRating(level.GetRating());

        this.songLoadingScreen.SetActive(false);
        this.mainMenu.SetActive(true);
    }

    /// <summary>
    /// An empty name shows a notice and returns before anything is written. Otherwise the form is
    /// copied onto the active level, LevelsCreated and the map are updated and stored, and only
    /// then does UIEditorMode.SaveLevel run, followed by a success dialog whose dismiss action is
    /// HideSelectionMenu.
    /// </summary>
    public void SaveLevel()
    {
        if (string.IsNullOrEmpty(this.nameField.text))
        {
            DialogManager.Instance.SetNotification(StatusMessages.NameRequiredFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            DialogManager.Instance.SetDecisionFlag(false);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
            return;
        }

        CustomLevel customLevel = LevelManager.Instance.GetActiveCreatedLevel();
        customLevel.SetLevelName(this.nameField.text);
        customLevel.SetLevelDescription(this.descriptionField.text);
        customLevel.SetRating(this.rating);
        int lvlID = customLevel.GetLocalID();
        // LevelsCreated moves to this level's ID in creation mode, and for a copy whose ID is above it.
        if (this.isCreatingLevel || lvlID > PlayerPrefs.GetInt("LevelsCreated"))
        {
            // For example, a new level with ID 5 sets it to 5, and a copy given ID 8 while it
            // reads 7 raises it to 8.
            PlayerPrefs.SetInt("LevelsCreated", lvlID);
        }

        string dataName = string.Format("LevelData{0}", lvlID);

        // New IDs enter the map flagged for the older deserializer under LevelData plus the ID;
        // existing entries keep their flag.
        if (!this.serializationMap.ContainsKey(lvlID))
        {
            this.serializationMap.Add(lvlID, new LocalLevelDataEntry(false, dataName));
        }
        string serializedMap = ConversionUtility.NewSerializeToString<Dictionary<int, LocalLevelDataEntry>>(this.serializationMap);
        PlayerPrefs.SetString("SerializationMap", serializedMap);

        this.gameObject.GetComponent<UIEditorMode>().SaveLevel();

        DialogManager.Instance.SetNotification(StatusMessages.SuccessfulLevelSaveFunc());
        DialogManager.Instance.SetDialogActions(null, null, this.HideSelectionMenu);
        DialogManager.Instance.SetDecisionFlag(false);
        SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
    } // Saves the custom level.

    public void ExitLevelEditor()
    {
        LevelManager.Instance.GetActiveCreatedLevel().InitialEditorExitCheck();
    } // Exits Level Editor after a validity check.

    /// <summary>
    /// Checks run in order: AccountState must be 1, the device must report local-area reachability,
    /// the name must be set, and the level must have music lines. Each branch only sets up
    /// DialogManager; the single LoadScene at the end shows whichever message was chosen.
    /// </summary>
    public void DisplayLevelVerificationPrompt()
    {
        int serverState = PlayerPrefs.GetInt("AccountState");
        if (serverState != 1)
        {
            DialogManager.Instance.SetNotification(StatusMessages.AccountRequiredFunc());
            DialogManager.Instance.SetDialogActions(null, null, null);
            DialogManager.Instance.SetDecisionFlag(false);
        }
        else
        {
            // Only ReachableViaLocalAreaNetwork passes, so a carrier-data connection gets the
            // no-connection message.
            if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                DialogManager.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
                DialogManager.Instance.SetDialogActions(null, null, null);
                DialogManager.Instance.SetDecisionFlag(false);
            }
            else if (string.IsNullOrEmpty(this.nameField.text))
            {
                DialogManager.Instance.SetNotification(StatusMessages.NameRequiredFunc());
                DialogManager.Instance.SetDialogActions(null, null, null);
                DialogManager.Instance.SetDecisionFlag(false);
            }
            else
            {
                int totalMusicLines = LevelManager.Instance.GetActiveCreatedLevel().TotalMusicLines;
                // With no music lines, the confirm action starts line generation instead of
                // verification.
                if (totalMusicLines > 0)
                {
                    DialogManager.Instance.SetNotification(StatusMessages.LevelVerificationFunc());
                    DialogManager.Instance.SetDialogActions(this.VerifyLevel, null, null);
                    DialogManager.Instance.SetDecisionFlag(true);
                }
                else
                {
                    DialogManager.Instance.SetNotification(StatusMessages.LinesRequiredFunc());
                    DialogManager.Instance.SetDialogActions(this.musicSelection.StartGeneratingMusicLines, null, null);
                    DialogManager.Instance.SetDecisionFlag(true);
                }
            }
        }
        SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
    }

    /// <summary>
    /// Key flags are cleared before verification starts, so results from an earlier run do not
    /// count.
    /// </summary>
    private void VerifyLevel()
    {
        this.GetComponent<UIPlaytestMode>().ClearKeyVerificationFlags();
        LevelManager.Instance.ProcessLevelVerificationStart(true);
    } // Verifies the level being made.

    /// <summary>
    /// Handler for OnVerificationEnd: reaching the goal with both keys leads to the submit prompt,
    /// reaching it with fewer keys leads to the key prompt, and missing the goal shows nothing.
    /// </summary>
    private void EvaluateVerificationResult(bool madeItToGoal, bool bothKeysCollected)
    {
        if (madeItToGoal)
        {
            if (bothKeysCollected)
            {
                this.DisplaySubmitConfirmationPrompt();
            }
            else
            {
                this.DisplayKeyCollectionPrompt();
            }
        }
    } // Processes the result of level verification.

    public void DisplayKeyCollectionPrompt()
    {
        DialogManager.Instance.SetNotification(StatusMessages.KeyCollectionRequiredFunc());
        // Dismissing runs RetryLevel, which calls ProcessLevelVerificationStart(false).
        DialogManager.Instance.SetDialogActions(null, null, this.RetryLevel);
        DialogManager.Instance.SetDecisionFlag(false);
        SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
    } // Hints that the player did not get all the keys in the level.

    private void RetryLevel()
    {
        LevelManager.Instance.ProcessLevelVerificationStart(false);
    } // Exits level verification and restart.

    /// <summary>
    /// Clears the closing flag before showing the prompt; confirming runs SubmitLevel inside the
    /// open dialog, and declining runs CloseDialogBox, which sets the flag back.
    /// </summary>
    public void DisplaySubmitConfirmationPrompt()
    {
        DialogManager.Instance.SetNotification(StatusMessages.SubmissionConfirmationFunc());
        DialogManager.Instance.SetClosingFlag(false);
        DialogManager.Instance.SetDialogActions(this.SubmitLevel, this.CloseDialogBox, null);
        DialogManager.Instance.SetDecisionFlag(true);
        SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
    } // Prompts for level submission.

    /// <summary>
    /// Sets the closing flag and unloads DialogBox only if it is loaded, so a call with no dialog
    /// open unloads nothing.
    /// </summary>
    private void CloseDialogBox()
    {
        DialogManager.Instance.SetClosingFlag(true);
        if (SceneManager.GetSceneByName("DialogBox").isLoaded)
        {
            SceneManager.UnloadScene("DialogBox");
        }
    } // Turns off flags in dialog box.
    #endregion

    #region NAME VALIDATION / SUBMISSION
    /// <summary>
    /// Check if the entry matches a pattern. Entries that do not match are discarded.
    /// </summary>
    public void ProcessNameEntry(string entry)
    {
        // Regex for special characters.
        if (!Regex.IsMatch(entry, @"^[a-zA-Z0-9 ]*$"))
        {
            // The check allows only ASCII letters, digits and spaces, but the filter keeps any
            // Unicode letter, digit or whitespace: Lev@l 1 becomes Levl 1, while Café! becomes
            // Café. The field is written only when the check fails.
            char[] charAray = entry.ToCharArray();
            charAray = Array.FindAll(charAray, c => (Char.IsLetterOrDigit(c) || Char.IsWhiteSpace(c)));
            entry = new string(charAray);
            this.nameField.text = entry;
        }
    }

    public void ProcessDescriptionEntry(string entry)
    {
        // Regex for special characters.
        if (!Regex.IsMatch(entry, @"^[a-zA-Z0-9 ?!]*$"))
        {
            char[] charAray = entry.ToCharArray();
            // Same filter as for names, plus ! and ?; for example Hi, you! becomes Hi you!
            charAray = Array.FindAll(charAray, c => (Char.IsLetterOrDigit(c) || Char.IsWhiteSpace(c) || c == '!' || c == '?'));
            entry = new string(charAray);
            this.descriptionField.text = entry;
        }
    }

    /// <summary>
    /// Runs as the confirm action of the submit prompt, so it updates the open dialog with
    /// UpdateDialogUI instead of loading DialogBox again. An empty name turns the dialog into a
    /// notice whose dismiss action is CloseDialog.
    /// </summary>
    public void SubmitLevel()
    {
        if (string.IsNullOrEmpty(nameField.text))
        {
            DialogManager.Instance.SetNotification(StatusMessages.NameRequiredFunc());
            DialogManager.Instance.SetDialogActions(null, null, this.CloseDialog);
            DialogManager.Instance.SetDecisionFlag(false);
            DialogManager.Instance.UpdateDialogUI();
            return;
        }

        CustomLevel level = LevelManager.Instance.GetActiveCreatedLevel();
        level.SetLevelName(this.nameField.text);
        level.SetLevelDescription(this.descriptionField.text);
        level.SetRating(this.rating);

        // The form values are on the level before the submitting message is shown, the choices are
        // hidden and LevelManager.SubmitLevel is called.
        DialogManager.Instance.SetNotification(StatusMessages.LevelSubmissionFunc());
        DialogManager.Instance.SetDialogActions(null, null, null);
        DialogManager.Instance.SetDecisionFlag(false);
        DialogManager.Instance.UpdateDialogUI();
        DialogManager.Instance.HideChoices();
        LevelManager.Instance.SubmitLevel();
    } //Submits the level made in editor mode.

    /// <summary>
    /// Unlike CloseDialogBox, it only sets the flag and refreshes the dialog; it does not unload
    /// the scene.
    /// </summary>
    private void CloseDialog()
    {
        DialogManager.Instance.SetClosingFlag(true);
        DialogManager.Instance.UpdateDialogUI();
    } // Closes level submission prompt.
    #endregion

    #region LEVEL DELETION METHODS
    /// <summary>
    /// Confirming runs DeleteLevel, declining runs CloseDialogBox, and the third action is
    /// HideSelectionMenu.
    /// </summary>
    public void DisplayDeletionConfirmationPrompt()
    {
        DialogManager.Instance.SetNotification(StatusMessages.DeleteLevelConfirmFunc());
        DialogManager.Instance.SetDialogActions(this.DeleteLevel, this.CloseDialogBox, this.HideSelectionMenu);
        DialogManager.Instance.SetDecisionFlag(true);
        SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
    } // Prompts for orior to deletion

    /// <summary>
    /// Clears the selection before deleting, so later open, copy or delete calls find no choice. It
    /// removes the LevelData key for that ID, drops the map entry, stores the map and rebuilds the
    /// current page. LevelsCreated is left as it is.
    /// </summary>
    private void DeleteLevel()
    {
        this.openButton.interactable = this.deleteButton.interactable = false;
        int temp = this.selectedLevel;
        this.selectedLevel = NO_LEVEL_CHOICE;

        string data_name = string.Format("LevelData{0}", temp);
        PlayerPrefs.DeleteKey(data_name);
        if (this.serializationMap.ContainsKey(temp))
        {
            this.serializationMap.Remove(temp);
            string serializedMap = ConversionUtility.NewSerializeToString(this.serializationMap);
            PlayerPrefs.SetString("SerializationMap", serializedMap);
        }

        // Same detach-then-destroy loop as in GoToViewPage.
        while (this.viewGridLayout.transform.childCount > 0)
        {
            Transform child = this.viewGridLayout.transform.GetChild(0);
            child.transform.SetParent(null);
            Destroy(child.gameObject);
        }

        // Pages only shrink here: with 11 entries on 2 pages, deleting one leaves 10, so 1 page;
        // page 2 drops to 1 and both arrows are hidden.
        int numSerializableSavedLevels = this.serializationMap.Count / this.numLevelsPerPage + (this.serializationMap.Count % this.numLevelsPerPage == 0 ? 0 : 1);
        numSerializableSavedLevels = Mathf.Max(numSerializableSavedLevels, 1);
        if (numSerializableSavedLevels < this.totalLevelPages)
        {
            this.totalLevelPages = numSerializableSavedLevels;
        }

        if (totalLevelPages == 1)
        {
            this.leftButton.gameObject.SetActive(false);
            this.rightButton.gameObject.SetActive(false);
        }
        if (this.currentLevelPage > this.totalLevelPages)
        {
            this.currentLevelPage = this.totalLevelPages;
        }
        this.viewPageText.text = string.Format("{0} / {1}", this.currentLevelPage, this.totalLevelPages);
        // The refill runs with selectedLevel cleared, so LookForSelectedLevelChoice changes no
        // row.
        this.FillGridLayoutEntries();
    } // Deletes the selected level.
    #endregion

}
