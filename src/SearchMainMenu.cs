using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;


public class SearchMainMenu : MonoBehaviour
{
    //Miscellaneous Components Attached
    public GameObject MAINCANVASgameObject;
    public InputField searchInputField;
    public Text searchCanvasTitle;

    //INT ARRAY FOR FILTERS
    private int[] difficultyFilters; //7 values
    private int[] timeFilters; //4 values

    //These highlights have to do with the filters
    [SerializeField] private List<GameObject> difficultyHighlights;
    [SerializeField] private List<GameObject> timeHighlights;
    
    //Main Search Menu
    public GameObject searchMenu;
    public GameObject searchResults;
    public GameObject resultsRect;
    public GameObject levelSearchResultPrefab;
    public GameObject userSearchResultPrefab;
    public int totalNumResults;
    public int numResultsPerPage;
    public int numResultsPages;
    public int currentResultPage;

    //Miniprofile
    public GameObject miniProfile;

    //Level Profile
    public GameObject levelProfile;

    //For difficulty ratings
    [SerializeField] private List<Sprite> difficultyIcons; //Sets the icons for the difficulty ratings on each level entry in search results

    //Level Level Profile Components
    private CustomizeCharacterPref characterPref;
    private CustomizeFlagsPref flagPref;
    private CustomizePetsPref petPref;
    private CustomizeCharacterBoardPref boardPref;
    private CustomizeCharacterJetpackPref jetpackPref;
    private CustomizeCharacterFlyingCarPref carPref;
    private CustomizeCharacterSpaceshipPref spaceshipPref;

    //Page Turning
    public GameObject leftButton;
    public GameObject rightButton;
    public Text pageText;

    //Seeing if we've searched for levels or user accounts
    private bool searchedForLevels = false;

    //Search Results Backing
    private List<KeyValuePair<int, ServerManager.ServerLevelEntry>> levelResults = new List<KeyValuePair<int, ServerManager.ServerLevelEntry>>();
    private List<KeyValuePair<int, AS_AccountInfo>> userResults = new List<KeyValuePair<int, AS_AccountInfo>>();
    [SerializeField] private GameObject searchResultsSpinner;
    [SerializeField] private GameObject searchResultsBackButton;

    //Scrollrect Positioning
    private float scrollRectOriginalY;

    //Searched level result variables
    private string searchTerm;

    //The level search result level data object. Forgot to comment this at first, but I'm using this to search if the level has been downloaded.
    private SearchResultLevel chosenLevelEntry;
    private LevelData chosenLevelData;
    private ServerLevelData chosenServerLevelData;


    //Slider Object
    public GameObject B;

    //LENGTH SELECTORS SETUP
    public static int lengthInt;
    private bool lengthSelectorIsActive = false;
    private bool selectedMiniTwice;
    private bool selectedShortTwice;
    private bool selectedNormTwice;
    private bool selectedLongTwice;

    //DIFFICULTY SELECTOR SETUP
    public static int difficultyInt;
    private bool difficultySelectorIsActive = false;
    private bool selectedEasyTwice;
    private bool selectedNormalTwice;
    private bool selectedHardTwice;
    private bool selectedVeryHardTwice;
    private bool selectedEasyGhostTwice;
    private bool selectedMediumGhostTwice;
    private bool selectedExtremeGhostTwice;


    void Start()
    {
        // The controller hint is shown only if a joystick is present when the scene starts. One
        // plugged in later does not show it.
        if (Input.GetJoystickNames().Length != 0)
        {
            B.SetActive(true);
        }

        //Initialize the icons in the mini profile
        miniProfile.GetComponent<MiniProfile>().InitializeIcons();

        //Set these to false on the first scene initialization
        NoDifficultySelected();
        NoLengthSelected();

        //Set all filters to 0 by default
        difficultyFilters = new int[7];
        timeFilters = new int[4];

        //Assign variables
        characterPref = gameObject.GetComponent<CustomizeCharacterPref>();
        flagPref = gameObject.GetComponent<CustomizeFlagsPref>();
        petPref = gameObject.GetComponent<CustomizePetsPref>();
        boardPref = gameObject.GetComponent<CustomizeCharacterBoardPref>();
        jetpackPref = gameObject.GetComponent<CustomizeCharacterJetpackPref>();
        carPref = gameObject.GetComponent<CustomizeCharacterFlyingCarPref>();
        spaceshipPref = gameObject.GetComponent<CustomizeCharacterSpaceshipPref>();

        //Get the reference to the original Y value of the rectangle, so I can center the position of the scrollrect whenever the next batch of results are displayed.
        scrollRectOriginalY = resultsRect.transform.position.y;

        chosenLevelData = null;
        chosenLevelEntry = null;

        //Every time you load into this scene, check to see if this flag is true. If so, it means the player was in the profile of a level entry they searched for.
        //Turn this flag off, and then open the profile of that level again.
        bool profileFromSearchCanvas = ManagerBehaviour<GameManager>.Instance.GetProfileFromSearchCanvasFlag();
        if (profileFromSearchCanvas)
        {
            //Initialize values
            searchedForLevels = !ManagerBehaviour<GameManager>.Instance.GetProfileFromSearchedUsersFlag();
            levelResults = ManagerBehaviour<ServerManager>.Instance.GetLevelSearchResults().ToList();
            userResults = ManagerBehaviour<ServerManager>.Instance.GetUserSearchResults().ToList();
            // This restores the page and page count saved before leaving, so coming back shows the
            // same page of the cached results instead of running a new search.
            RestoreSearchPageValues(); //We restore the stored values for the page and the max amount of pages for searched data.
            DisplayParticularResultsPage();
            pageText.text = $"{currentResultPage} / {numResultsPages}";
            pageText.gameObject.SetActive(true);
            
            //We then get the active level level data (ServerLevelData) in the level manager to load in the proper level in the level profile (we'll do this when it's being instantiated)
            bool playingOtherUserLevel = ManagerBehaviour<LevelManager>.Instance.GetPlayingOtherUserLevelFlag();
            ServerManager.ServerLevelEntry entry = !playingOtherUserLevel ? ManagerBehaviour<LevelManager>.Instance.GetActiveDownloadedLevelData() : ManagerBehaviour<LevelManager>.Instance.GetActiveOtherDownloadedLevelData();

            // chosenLevelEntry was cleared just above, so the profile opens with no result row
            // attached and only the entry read from LevelManager.
            OpenLevelProfile(entry, chosenLevelEntry);
        }

        // Both flags are cleared on every load, whether or not a profile was reopened, so a later
        // load does not reopen it.
        ManagerBehaviour<GameManager>.Instance.SetLevelProfileReturnFlag(false);
        ManagerBehaviour<GameManager>.Instance.SetProfileFromSearchCanvasFlag(false);
    }

    void Update()
    {
        // The controller B button acts the same as the on-screen back button.
        if ((Input.GetJoystickNames().Length > 0) && Input.GetButtonDown("BButton"))
        {
            BackButton();
        }
    }

    public void BackButton()
    {
        //Find the canvas that contains THIS GAMEOBJECT and destroy it
        Destroy(MAINCANVASgameObject);

        //Get a reference to the Prefab "leveleditormainmenu"
        GameObject Menu = Resources.Load("leveleditormainmenu") as GameObject;

        //Clone the Prefab 
        Instantiate(Menu, new Vector3(0f, 1.1f, -3.9f), transform.rotation);
    }
    
    //LENGTH SELECTORS BELOW
    public void NoLengthSelected()
    {
        selectedMiniTwice = false;
        selectedShortTwice = false;
        selectedNormTwice = false;
        selectedLongTwice = false;

        //Make each time highlight inactive
        foreach (GameObject timeHighlight in timeHighlights)
        {
            timeHighlight.SetActive(false);
        }
    }

    /// <summary>
    /// Each call flips the option. The highlight and the filter slot always follow the same flag,
    /// with 1 when selected and 0 when not.
    /// </summary>
    public void MiniSelected()
    {
        selectedMiniTwice = !selectedMiniTwice;
        // Highlight indices must line up with filter indices: timeHighlights needs at least 4
        // entries and difficultyHighlights at least 7.
        timeHighlights[0].SetActive(selectedMiniTwice);
        timeFilters[0] = Convert.ToInt32(selectedMiniTwice);
    }

    public void ShortSelected()
    {
        selectedShortTwice = !selectedShortTwice;
        timeHighlights[1].SetActive(selectedShortTwice);
        timeFilters[1] = Convert.ToInt32(selectedShortTwice);
    }

    public void NormSelected()
    {
        selectedNormTwice = !selectedNormTwice;
        timeHighlights[2].SetActive(selectedNormTwice);
        timeFilters[2] = Convert.ToInt32(selectedNormTwice);
    }

    public void LongSelected()
    {
        selectedLongTwice = !selectedLongTwice;
        timeHighlights[3].SetActive(selectedLongTwice);
        timeFilters[3] = Convert.ToInt32(selectedLongTwice);
    }
    
    //DIFFICULTY SELECTORS BELOW
    public void NoDifficultySelected()
    {
        selectedEasyTwice = false;
        selectedNormalTwice = false;
        selectedHardTwice = false;
        selectedVeryHardTwice = false;
        selectedEasyGhostTwice = false;
        selectedMediumGhostTwice = false;
        selectedExtremeGhostTwice = false;

        //Make each difficulty highlight inactive
        foreach (GameObject difficultyHighlight in difficultyHighlights)
        {
            difficultyHighlight.SetActive(false);
        }
    }

    public void EasyFaceSelected()
    {
        selectedEasyTwice = !selectedEasyTwice;
        difficultyHighlights[0].SetActive(selectedEasyTwice);
        difficultyFilters[0] = Convert.ToInt32(selectedEasyTwice);
    }

    public void NormalFaceSelected()
    {
        selectedNormalTwice = !selectedNormalTwice;
        difficultyHighlights[1].SetActive(selectedNormalTwice);
        difficultyFilters[1] = Convert.ToInt32(selectedNormalTwice);
    }

    public void HardFaceSelected()
    {
        selectedHardTwice = !selectedHardTwice;
        difficultyHighlights[2].SetActive(selectedHardTwice);
        difficultyFilters[2] = Convert.ToInt32(selectedHardTwice);
    }

    public void VeryHardFaceSelected()
    {
        selectedVeryHardTwice = !selectedVeryHardTwice;
        difficultyHighlights[3].SetActive(selectedVeryHardTwice);
        difficultyFilters[3] = Convert.ToInt32(selectedVeryHardTwice);
    }

    public void EasyGhostSelected()
    {
        selectedEasyGhostTwice = !selectedEasyGhostTwice;
        difficultyHighlights[4].SetActive(selectedEasyGhostTwice);
        difficultyFilters[4] = Convert.ToInt32(selectedEasyGhostTwice);
    }

    public void MediumGhostSelected()
    {
        selectedMediumGhostTwice = !selectedMediumGhostTwice;
        difficultyHighlights[5].SetActive(selectedMediumGhostTwice);
        difficultyFilters[5] = Convert.ToInt32(selectedMediumGhostTwice);
    }

    public void ExtremeGhostSelected()
    {
        selectedExtremeGhostTwice = !selectedExtremeGhostTwice;
        difficultyHighlights[6].SetActive(selectedExtremeGhostTwice);
        difficultyFilters[6] = Convert.ToInt32(selectedExtremeGhostTwice);
    }

    public void QuickSearchLevels(int choice)
    {
        searchedForLevels = true;

        //Clear all level results first...
        while (resultsRect.transform.childCount > 0)
        {
            Transform child = resultsRect.transform.GetChild(0);
            child.SetParent(null);
            Destroy(child.gameObject);
        }

        //Then get ready for the next batch...
        pageText.gameObject.SetActive(false);
        searchResultsSpinner.SetActive(true);
        leftButton.SetActive(false);
        rightButton.SetActive(false);
        searchMenu.SetActive(false);
        searchResults.SetActive(true);
        searchCanvasTitle.text = "Level Search Results";
        ManagerBehaviour<ServerManager>.Instance.QuickSearchLevels(choice, PopulateSearchResults);
    }

    public void SearchLevels()
    {
        searchedForLevels = true;

        //Clear all level results first...
        while (resultsRect.transform.childCount > 0)
        {
            Transform child = resultsRect.transform.GetChild(0);
            child.SetParent(null);
            Destroy(child.gameObject);
        }

        //Then get ready for the next batch...
        pageText.gameObject.SetActive(false);
        searchResultsSpinner.SetActive(true);
        leftButton.SetActive(false);
        rightButton.SetActive(false);
        searchMenu.SetActive(false);
        searchResults.SetActive(true);
        searchCanvasTitle.text = "Level Search Results";

        //We have to check if they typed in an int value, to make the search searching faster.
        string result = searchInputField.text;
        // Purely numeric text goes to the int overload. Anything else, including an empty field,
        // goes to the string overload with the text as typed.
        bool validInt = int.TryParse(result, out int resultInt);
        string diffFilter = string.Empty;
        string timeFilter = string.Empty;

        //We concatenate
        for (int i = 0; i < difficultyFilters.Length; i++)
        {
            if (difficultyFilters[i] == 1)
            {
                int value = i;
                diffFilter += value + "|";
            }
        }

        for (int i = 0; i < timeFilters.Length; i++)
        {
            if (timeFilters[i] == 1)
            {
                int value = i;
                timeFilter += value + "|";
            }
        }

        if (validInt)
        {
            ManagerBehaviour<ServerManager>.Instance.SearchForLevel(resultInt, diffFilter, timeFilter, PopulateSearchResults);
        }  
        else
        {
            ManagerBehaviour<ServerManager>.Instance.SearchForLevel(result, diffFilter, timeFilter, PopulateSearchResults);
        }
    }
    
    public void SearchAccounts()
    {
        // An empty field does nothing here: the spinner is not shown and the current view stays as
        // it is.
        if(!string.IsNullOrEmpty(searchInputField.text))
        {
            searchedForLevels = false;

            //Clear all level results first...
            while (resultsRect.transform.childCount > 0)
            {
                Transform child = resultsRect.transform.GetChild(0);
                child.SetParent(null);
                Destroy(child.gameObject);
            }

            //Then get ready for the next batch...
            pageText.gameObject.SetActive(false);
            searchResultsSpinner.SetActive(true);
            leftButton.SetActive(false);
            rightButton.SetActive(false);
            searchMenu.SetActive(false);
            searchResults.SetActive(true);
            searchCanvasTitle.text = "User Search Results";

            //We have to check if they typed in an int value, to make the search searching faster.
            string result = searchInputField.text; 
            bool validInt = int.TryParse(result, out int resultInt);

            if (validInt)
            {
                ManagerBehaviour<ServerManager>.Instance.SearchForUser(resultInt, PopulateSearchResults);
            }   
            else
            {
                ManagerBehaviour<ServerManager>.Instance.SearchForUser(result, PopulateSearchResults);
            }
        }
    }

    //Responder method
    public void PopulateSearchResults(Dictionary<int, ServerManager.ServerLevelEntry> levelSearchResults)
    {
        searchResultsSpinner.SetActive(false);
        
        //If I don't put this here, a warning input error message is spat out 
        if (levelSearchResults != null)
        {
            resultsRect.transform.position = new Vector3(resultsRect.transform.position.x, scrollRectOriginalY, resultsRect.transform.position.z);
            totalNumResults = levelSearchResults.Count;
            // Ceiling division: 23 results at 10 per page gives 2 + 1 = 3 pages, while 20 results
            // gives exactly 2. numResultsPerPage must not be zero or this throws.
            numResultsPages = (totalNumResults / numResultsPerPage) + (totalNumResults % numResultsPerPage == 0 ? 0 : 1);
            // Zero results would give 0 pages, so this clamps to 1 and the label reads "1 / 1"
            // with the page buttons hidden.
            numResultsPages = Mathf.Max(numResultsPages, 1); //This error is messing me up...
            currentResultPage = 1;
            leftButton.SetActive(numResultsPages > 1);
            rightButton.SetActive(numResultsPages > 1);

            levelResults = levelSearchResults.ToList();
            // A multi-page result fills the first page with a fixed 10 rows. A single page shows
            // every result.
            int searchResultsToShow = numResultsPages > 1 ? 10 : totalNumResults;

            //Nothing needs to be freed up in quick searches
            int index;
            for (index = 0; index < searchResultsToShow; index++)
            {
                KeyValuePair<int, ServerManager.ServerLevelEntry> pair = levelResults[index];
                ServerManager.ServerLevelEntry entry = pair.Value;
                GameObject level = Instantiate(levelSearchResultPrefab);
                SearchResultLevel searchResult = level.GetComponent<SearchResultLevel>();
                bool downloadedLevel = ManagerBehaviour<GameManager>.Instance.HasDownloadedLevel(entry.ID);
                // entry.Rating is used directly as an index, so it must be within difficultyIcons
                // or this throws.
                searchResult.SetResultData(entry, difficultyIcons[entry.Rating], downloadedLevel);
                searchResult.SetSearchMenuReference(this);
                level.transform.SetParent(resultsRect.transform);
                level.transform.localScale = Vector3.one;
            }

            pageText.text = $"{currentResultPage} / {numResultsPages}";
            pageText.gameObject.SetActive(true);
        }
    }

    public void PopulateSearchResults(Dictionary<int, AS_AccountInfo> userSearchResults)
    {
        searchResultsSpinner.SetActive(false);

        //If I don't put this here, a warning input error message is spat out 
        if (userSearchResults != null)
        {
            resultsRect.transform.position = new Vector3(resultsRect.transform.position.x, scrollRectOriginalY, resultsRect.transform.position.z);
            totalNumResults = userSearchResults.Count;
            numResultsPages = (totalNumResults / numResultsPerPage) + (totalNumResults % numResultsPerPage == 0 ? 0 : 1);
            numResultsPages = Mathf.Max(numResultsPages, 1); //This error is messing me up...
            currentResultPage = 1;
            leftButton.SetActive(numResultsPages > 1);
            rightButton.SetActive(numResultsPages > 1);

            userResults = userSearchResults.ToList();
            int searchResultsToShow = numResultsPages > 1 ? 10 : totalNumResults;

            //Nothing needs to be freed up in quick searches
            int index;
            for (index = 0; index < searchResultsToShow; index++)
            {
                KeyValuePair<int, AS_AccountInfo> pair = userResults[index];
                AS_AccountInfo entry = pair.Value;
                GameObject profile = Instantiate(userSearchResultPrefab);
                SearchResultUser searchResult = profile.GetComponent<SearchResultUser>();
                Sprite character = characterPref.GetCharacter(entry.customInfo.characterChoice);
                Sprite board = boardPref.GetBoard(entry.customInfo.boardChoice);
                Sprite jetpack = jetpackPref.GetJetpack(entry.customInfo.jetpackChoice);
                searchResult.SetResultData(entry, character, board, jetpack, miniProfile);
                profile.transform.SetParent(resultsRect.transform);
                profile.transform.localScale = Vector3.one;
            }

            pageText.text = $"{currentResultPage} / {numResultsPages}";
            pageText.gameObject.SetActive(true);
        }
    }

    //Takes in a "direction", simple as that.
    public void GoToResultsPage(int direction)
    {   
        //Get ready for the next batch...
        searchResultsSpinner.SetActive(false);

        //This section checks if page is out of bounds, and accounts for it.
        if (currentResultPage == 1 && direction < 0)
        {
            // The pages wrap at both ends: going back from page 1 of 3 lands on page 3, and going
            // forward from page 3 lands on page 1.
            currentResultPage = numResultsPages;
        }
        else if (currentResultPage == numResultsPages && direction > 0)
        {
            currentResultPage = 1;
        }
        else //In bounds, just increment/decrement the current page.
        {
            // Anywhere else, the page moves by direction itself, so callers pass -1 or +1.
            currentResultPage += direction;
        }

        pageText.text = $"{currentResultPage} / {numResultsPages}";
        DisplayParticularResultsPage();
    }

    //Wrapped in a function so it can be called in more than one place (the logic is pretty complicated, but not complicated enough to get its own scene :P )
    private void DisplayParticularResultsPage()
    {
        //Clear all level results first...
        while (resultsRect.transform.childCount > 0)
        {
            GameObject child = resultsRect.transform.GetChild(0).gameObject;
            child.transform.SetParent(null);
            Destroy(child);
        }

        //Center the scrollrect
        resultsRect.transform.position = new Vector3(resultsRect.transform.position.x, scrollRectOriginalY, resultsRect.transform.position.z);

        if(searchedForLevels)
        {
            //Then determine how many to add. We first store into a temporary array the data pertaining to the current page we're on
            int idxOffsetMin = (currentResultPage - 1) * numResultsPerPage;
            // This takes a full page unless it would run past the end of the list, in which case
            // it takes only the remainder. currentResultPage must be between 1 and the page count,
            // or the indices fall outside the list.
            int numToDisplay = idxOffsetMin + numResultsPerPage <= levelResults.Count ? numResultsPerPage : levelResults.Count - idxOffsetMin;
            int idxOffsetMax = idxOffsetMin + numToDisplay;
            bool fromSearchResults = ManagerBehaviour<GameManager>.Instance.GetProfileFromSearchCanvasFlag();

            for (int i = idxOffsetMin; i < idxOffsetMax; i++)
            {
                KeyValuePair<int, ServerManager.ServerLevelEntry> pair = levelResults[i];
                ServerManager.ServerLevelEntry entry = pair.Value;
                GameObject level = Instantiate(levelSearchResultPrefab);

                SearchResultLevel searchResult = level.GetComponent<SearchResultLevel>();
                bool downloadedLevel = ManagerBehaviour<GameManager>.Instance.HasDownloadedLevel(entry.ID);
                searchResult.SetResultData(entry, difficultyIcons[entry.Rating], downloadedLevel);
                searchResult.SetSearchMenuReference(this);
                // The mini profile is passed only while the user-levels flag is set. Otherwise the
                // row gets null.
                searchResult.SetMiniProfileReference(!ManagerBehaviour<GameManager>.Instance.GetProfileFromUserLevelsFlag() ? null : miniProfile.GetComponent<MiniProfile>());
                level.transform.SetParent(resultsRect.transform);
                level.transform.localScale = Vector3.one;

                //Reassign the level entry to the one I just created...
                if (fromSearchResults && chosenLevelData != null && chosenLevelData.GetServerID() == entry.ID)
                {
                    chosenLevelEntry = searchResult;
                }
            }
        }
        else
        {
            //Then determine how many to add. We first store into a temporary array the data pertaining to the current page we're on
            int idxOffsetMin = (currentResultPage - 1) * numResultsPerPage;
            int numToDisplay = idxOffsetMin + numResultsPerPage <= userResults.Count ? numResultsPerPage : userResults.Count - idxOffsetMin;
            int idxOffsetMax = idxOffsetMin + numToDisplay;

            for (int i = idxOffsetMin; i < idxOffsetMax; i++)
            {
                KeyValuePair<int, AS_AccountInfo> pair = userResults[i];
                AS_AccountInfo entry = pair.Value;
                GameObject profile = Instantiate(userSearchResultPrefab);
                SearchResultUser searchResult = profile.GetComponent<SearchResultUser>();
                Sprite character = characterPref.GetCharacter(entry.customInfo.characterChoice);
                Sprite board = boardPref.GetBoard(entry.customInfo.boardChoice);
                Sprite jetpack = jetpackPref.GetJetpack(entry.customInfo.jetpackChoice);
                searchResult.SetResultData(entry, character, board, jetpack, miniProfile);
                profile.transform.SetParent(resultsRect.transform);
                profile.transform.localScale = Vector3.one;
            }
        }
    }
 
    /// <summary>
    /// This updates only the cached entry whose key matches ID. If there is no match or more than
    /// one, nothing changes. Rows already on screen keep their old values until the page is
    /// rebuilt.
    /// </summary>
    public void UpdateDisplay(int ID, string levelName, string description, string songName, int length, int rating, int downloads, int loves, int version)
    {
        var levels = levelResults.Where(pair => pair.Key == ID).ToList();

        //There should only be one, since IDs are unique.
        if (levels.Count == 1)
        {
            // Assigning through Value compiles only because ServerLevelEntry is a reference type.
            // The list therefore holds the same object and sees these changes.
            levels[0].Value.Length = length;
            levels[0].Value.Name = levelName;
            levels[0].Value.Likes = loves;
            levels[0].Value.Downloads = downloads;
            levels[0].Value.Version = version;
            levels[0].Value.SongName = songName;
            levels[0].Value.Description = description;
            levels[0].Value.Rating = rating;
        }
    }

    public void BackToSearchMenu()
    {   
        //Get ready for the next batch...
        searchResultsSpinner.SetActive(false);

        //Stop search coroutines
        ManagerBehaviour<ServerManager>.Instance.StopSearching();

        //Clear the InputField
        searchInputField.text = string.Empty;

        //Turn off the selectors
        NoDifficultySelected();
        NoLengthSelected();

        searchResults.SetActive(false);
        searchMenu.SetActive(true);
        searchCanvasTitle.text = "Search";

        while (resultsRect.transform.childCount > 0)
        {
            Transform child = resultsRect.transform.GetChild(0);
            child.SetParent(null);
            Destroy(child.gameObject);
        }

        //Reset all filters when you leave the search menu (OnExit)
        for (int i = 0; i < 7; i++)
        {
            difficultyFilters[i] = 0;
        }

        for (int i = 0; i < 4; i++)
        {
            timeFilters[i] = 0;
        }
    }

    public void OpenLevelProfile(ServerManager.ServerLevelEntry data, SearchResultLevel levelSearchResult)
    {
        //Close the search menu and results
        searchMenu.SetActive(false);
        searchResults.SetActive(false);
        // The title's parent is hidden along with the menus so the profile fills the canvas.
        // CloseLevelProfile brings it back.
        searchCanvasTitle.transform.parent.gameObject.SetActive(false);

        //Open level profile
        levelProfile.SetActive(true);

        //Set profile info
        levelProfile.GetComponent<LevelProfile>().FillProfileDetails(data, levelSearchResult);
    }

    public void CloseLevelProfile()
    {
        //Stop search coroutines
        ManagerBehaviour<ServerManager>.Instance.StopSearching();

        //Stop the Loading Profile delay bar
        levelProfile.GetComponent<LevelProfile>().StopLoadingProfile();

        //Close the level profile
        levelProfile.SetActive(false);

        //Make sure to set this back...
        ManagerBehaviour<LevelManager>.Instance.SetActiveDownloadedLevelData(null);

        //Bring back menu and results
        searchCanvasTitle.transform.parent.gameObject.SetActive(true);
        // Only the results come back, not the search menu, so the player lands on the list they
        // opened the profile from.
        searchResults.SetActive(true);
    }

    //This is called when you click on the userbutton on a level profile (which means we need to set up a mini-profile based on the owner of the level that's being displayed).
    public void OpenMiniProfile()
    {
        string userName = ManagerBehaviour<LevelManager>.Instance.GetDownloadedLevelCreatorName();
        ManagerBehaviour<ServerManager>.Instance.SearchForUser(userName, SetUpMiniProfile);
    }

    public void OpenMiniProfile(string username)
    {
        ManagerBehaviour<ServerManager>.Instance.SearchForUser(username, SetUpMiniProfile);
    }

    private void SetUpMiniProfile(Dictionary<int, AS_AccountInfo> userData)
    {
        //I'm not sure how this could ever be null, but I'll put this here just incase.
        if (userData != null && userData.ToList().Count > 0)
        {
            miniProfile.GetComponent<MiniProfile>().FillInProfileFields(userData.ToList()[0].Value);
            miniProfile.SetActive(true);
        }
    }

    public void CloseMiniProfile()
    {
        miniProfile.SetActive(false);
        // This clears the searched-users flag so a later return from a level profile is treated as
        // a level search again.
        ManagerBehaviour<GameManager>.Instance.SetProfileFromSearchedUsersFlag(false);
    }

    public Sprite GetDifficultyIcon(int rating)
    {
        // rating must be a valid index into difficultyIcons.
        return difficultyIcons[rating];
    }

    //The method that actually strips out invalid characters in real-time. Bind to the OnValueChanged for the INPUT FIELD
    public void ProcessEntry(string entry)
    {
        // Only ASCII letters, digits and spaces pass without changes. Any other character sends
        // the text through the filter below.
        bool isValid = Regex.IsMatch(entry, @"^[a-zA-Z0-9 ]*$");

        if (!isValid)
        {
            //Try removing all the invalid characters
            char[] result = entry.ToCharArray();
            // This keeps letters, digits and whitespace, so "ab-c!" becomes "abc".
            result = Array.FindAll(result, ((c) => (char.IsLetterOrDigit(c) || char.IsWhiteSpace(c))));
            entry = new string(result);
            searchInputField.text = entry; //Refresh the input field to show the updates
        }
    }

    //This is called when a player transitions back and forth from the level profile, in case he wants to see the full list of results again (saves bandwidth)
    public void CacheSearchPageValues()
    {
        // This is saved so RestoreSearchPageValues can bring back the same page after the scene
        // reloads.
        ManagerBehaviour<ServerManager>.Instance.SetSearchPageValues(currentResultPage, numResultsPages);
    }

    //This is used when returning from a level profile (if the player wants to come back to the same page of results)
    public void RestoreSearchPageValues()
    {
        // The returned array must hold at least two values: the current page at [0] and the page
        // count at [1].
        int[] pageValues = ManagerBehaviour<ServerManager>.Instance.GetSearchPageValues();
        currentResultPage = pageValues[0];
        numResultsPages = pageValues[1];
        leftButton.SetActive(numResultsPages > 1);
        rightButton.SetActive(numResultsPages > 1);
    }

    public void ExitLevelProfile()
    {
        bool playingOtherUserLevel = ManagerBehaviour<LevelManager>.Instance.GetPlayingOtherUserLevelFlag();
        
        // A level opened from a user's level list returns to the mini profile instead of the
        // search results. Its flags and active data are cleared before the mini profile rebuilds
        // its list.
        if (!playingOtherUserLevel)
        {
            CloseLevelProfile();
        }
        else
        {
            //Then we set the respective user level entry values associated to back to null.
            ManagerBehaviour<LevelManager>.Instance.SetActiveOtherDownloadedLevelData(null);
            
            //Then we set the playingOtherUserLevel flag to false once again.
            ManagerBehaviour<LevelManager>.Instance.SetPlayingOtherUserLevelFlag(false);
            
            //Then we set the fromMiniProfile flag in the game manager to false once again.
            ManagerBehaviour<GameManager>.Instance.SetProfileFromUserLevelsFlag(false);

            //Then we call the GoBackToUserLevels method to reinitialize the miniprofile once again
            miniProfile.GetComponent<MiniProfile>().GoBackToUserLevels();
        }
    }

    public void HideMainUI()
    {
        searchMenu.SetActive(false);
        searchResults.SetActive(false);
        searchCanvasTitle.transform.parent.gameObject.SetActive(false);
    }
}
