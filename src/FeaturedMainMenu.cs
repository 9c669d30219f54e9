/*
 * Runs the featured-levels menu. Start fetches the featured list from the server, or reopens a
 * stored level in the full profile when returning from a user's level list. Entries show one at a
 * time in a matching LevelProfile chosen by the 1-based currentFeaturedLevel. Buttons, arrow keys
 * and bumpers page through them with wraparound. Each page uses locally cached level data or
 * downloads it, and replies for pages already left are dropped. The page number can be cached in
 * ServerManager so a return from a level reopens the same page.
 */
using UnityEngine;
using System;
using System.Linq;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class FeaturedMainMenu : MonoBehaviour 
{
	public GameObject MAINCANVASgameObject;
	/// <summary>
	/// Static page number used only by LevelsButton: 1 for the spotlight canvas and 2 to 8 for the
	/// numbered canvases.
	/// </summary>
	public static int levelNumber = 1;
	private bool startedGame;

    public GameObject A;
    public GameObject B;
    public GameObject RightBumper;
    public GameObject LeftBumper;

	public Animation playLevelAnim;

    public static bool canPlay;

	public GameObject PB01;
	public GameObject PB011;
	public GameObject PB012;
	public GameObject PB02;
	public GameObject PB021;
	public GameObject spotlightPlayButton;
	public GameObject level1PlayButton;
	public GameObject level2PlayButton;
	public GameObject level3PlayButton;
	public GameObject level4PlayButton;
	public GameObject level5PlayButton;
	public GameObject level6PlayButton;
	public GameObject level7PlayButton;
	public GameObject checkConnectionText;								//text that appears when there is not an internet connection

	public GameObject spotlightCanvas;
	public GameObject level1Canvas;
	public GameObject level2Canvas;
	public GameObject level3Canvas;
	public GameObject level4Canvas;
	public GameObject level5Canvas;
	public GameObject level6Canvas;
    public GameObject level7Canvas;

    public GameObject LEVELIMAGEgameObject;
    public GameObject LEVELSgameObject;

    public Animation leftButton;				//animation for left and right button on next and previous level
    public Animation rightButton;

    private bool gameStarted;
    private bool checkConnection;

    //featured profile variables for the featured levels
    [SerializeField]
    private List<LevelProfile> featuredProfiles;

    private LevelProfile activeProfile;
    private int failedDownloads = 0;

    [SerializeField]
    private GameObject comingSoonCanvas;

    public GameObject miniProfile;
    public GameObject levelProfile;

    //current level page, all of the possible canvases are initialized to be inactive but this determines which one is active
    private int currentFeaturedLevel;
    [SerializeField]
	private GameObject arrowContainer;

    /// <summary>
    /// Featured entries in display order; empty until the server responds, and Update does no
    /// paging while it is empty.
    /// </summary>
    private List<ServerManager.ServerLevelEntry> levelData;

    void Start()
	{
		if(Input.GetJoystickNames().Length > 0)
		{
			A.SetActive (true);
			B.SetActive (true);
			LeftBumper.SetActive (true);
			RightBumper.SetActive (true);
		}
        failedDownloads = 0;
        levelData = new List<ServerManager.ServerLevelEntry>();
        miniProfile.GetComponent<MiniProfile>().InitializeIcons();

        // BackToProfileButton sets this flag on leaving a level, so the cached page is restored
        // instead of page 1.
        bool flag = ManagerBehaviour<GameManager>.Instance.GetLevelProfileReturnFlag();
        if(!flag)
        {
            currentFeaturedLevel = 1;
        }
        else
        {
            RestoreFeaturedPageValue();
        }

        // When coming back from a user's level list, the stored level is reopened in the full
        // profile and the featured list is not fetched.
        bool flag2 = ManagerBehaviour<GameManager>.Instance.GetProfileFromUserLevelsFlag();
        if(!flag2)
        {
            DownloadFeaturedLevels();
        }
        else
        {
            ServerManager.ServerLevelEntry data = ManagerBehaviour<LevelManager>.Instance.GetActiveOtherDownloadedLevelData();
            SearchResultLevel result = miniProfile.GetComponent<MiniProfile>().ResetUserLevelsDisplay(data.ID);
            OpenLevelProfile(data, result);
        }

        // The flags are cleared once read, so the next visit starts from the default view.
        ManagerBehaviour<GameManager>.Instance.SetLevelProfileReturnFlag(false);
        ManagerBehaviour<GameManager>.Instance.SetProfileFromFeaturedCanvasFlag(false);
        ManagerBehaviour<GameManager>.Instance.SetProfileFromUserLevelsFlag(false);
	}

    //get the featured level info from the server
    private void DownloadFeaturedLevels()
    {
        ManagerBehaviour<ServerManager>.Instance.GetFeaturedLevels(
            new Action<Dictionary<int, ServerManager.ServerLevelEntry>>(InitializeFeaturedLevelProfiles));
    }

    //handles cycling through featured levels for the featured menu
    private void InitializeFeaturedLevelProfiles(Dictionary<int, ServerManager.ServerLevelEntry> featuredLevelData)
    {
        // A null result leaves the screen as it was.
        if (featuredLevelData != null)
        {
            // Entries currently in the spotlight are sorted ahead of the rest.
            levelData = featuredLevelData.Values.OrderByDescending(data => data.CurrentlyInSpotlight).ToList();
            if (levelData.Count > 0)
            {
                comingSoonCanvas.SetActive(false);
                // The paging arrows appear only when there is more than one level to page through.
                arrowContainer.SetActive(levelData.Count > 1);
                LoadFeaturedLevel();
            }
            else
            {
                // With no featured levels, every profile is hidden and the coming-soon canvas is
                // shown.
                foreach (LevelProfile profile in featuredProfiles)
                    profile.gameObject.SetActive(false);
                arrowContainer.SetActive(false);
                comingSoonCanvas.SetActive(true);
            }
        }
    }

    public void BackButton()
	{
        // Stops the profile still loading, clears the active level data and replaces this canvas
        // with the level editor main menu prefab loaded from Resources.
        featuredProfiles[currentFeaturedLevel - 1].StopLoadingProfile();
        ManagerBehaviour<LevelManager>.Instance.SetActiveDownloadedLevelData(null);
        Destroy(MAINCANVASgameObject);
		var myLevelsCanvas = Resources.Load("leveleditormainmenu") as GameObject;
		Instantiate(myLevelsCanvas, new Vector3(0f, 1.1f, -3.9f), transform.rotation);
	}
	
	public void RightButton()
	{
        int index = currentFeaturedLevel - 1;
        featuredProfiles[index].StopLoadingProfile();
        // Wraps past the end: with 3 levels, page 3 becomes 0 and then 1.
        if (currentFeaturedLevel == levelData.Count)
            currentFeaturedLevel -= levelData.Count;

        currentFeaturedLevel++;
        rightButton.Play();
        LoadFeaturedLevel();
	}

	public void LeftButton()
	{
        int index = currentFeaturedLevel - 1;
        featuredProfiles[index].StopLoadingProfile();
        // Wraps before the start: with 3 levels, page 1 becomes 4 and then 3.
        if (currentFeaturedLevel == 1)
            currentFeaturedLevel += levelData.Count;

        currentFeaturedLevel--;
        leftButton.Play();
        LoadFeaturedLevel();
	}

    private void LoadFeaturedLevel()
    {
        int index = currentFeaturedLevel - 1;
        ServerManager.ServerLevelEntry data = levelData[index];

        // Only the profile at the current index stays active.
        for(int i = 0; i < featuredProfiles.Count; i++)
            featuredProfiles[i].gameObject.SetActive(i == index);

        // A locally stored, non-empty copy of the level data is used directly; otherwise the level
        // is downloaded.
        if(ManagerBehaviour<GameManager>.Instance.HasDownloadedLevel(data.ID) &&
           !string.IsNullOrEmpty(ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelDatum(data.ID)))
        {
            string cachedLevelData = ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelDatum(data.ID);
            ProcessLevelDownload(true, cachedLevelData);
        }
        else
        {
            ManagerBehaviour<ServerManager>.Instance.DownloadLevel(data.ID, new Action<bool, string>((success, downloaded) =>
            {
                // The index captured when the request began is compared with the current page, so
                // a reply that arrives after the player has paged on is dropped.
                if (index == currentFeaturedLevel - 1)
                    ProcessLevelDownload(success, downloaded);
            }));
        }
    }

    private void ProcessLevelDownload(bool success, string levelDataString)
    {
        if (success)
        {
            // The level data string is stored on the current page's entry before that page's
            // profile is filled.
            int index = currentFeaturedLevel - 1;
            ServerManager.ServerLevelEntry data = levelData[index];
            data.LevelData = levelDataString;
            activeProfile = featuredProfiles[index];
            activeProfile.FillProfileDetails(data, null);
        }
        else
        {
            // On failure, the no-connection notice opens in the additively loaded DialogBox scene,
            // with BackButton passed as one of its actions.
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, BackButton);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }

	/// <summary>
	/// Uses the static levelNumber, not currentFeaturedLevel. Value 1 shows the spotlight canvas,
	/// and a value n from 2 to 8 shows level canvas n-1 and hides its neighbours. levelNumber
	/// itself is not changed here.
	/// </summary>
	public void LevelsButton()
	{
		if(levelNumber == 1)									//if first level
		{
			LEVELIMAGEgameObject.GetComponent<ChangeFeaturedLevelImage>().SpotlightImage();
			spotlightCanvas.SetActive(true);
			level1Canvas.SetActive(false);
			level7Canvas.SetActive(false);
			if(Input.GetJoystickNames().Length > 0)			//switch from play button to A on the xbox 360 controller
			{
				A.SetActive(true);
			}
		}

		if(levelNumber == 2)									//if second level
		{
			LEVELIMAGEgameObject.GetComponent<ChangeFeaturedLevelImage>().Level1Image();
			level1Canvas.SetActive(true);
			level2Canvas.SetActive(false);
			spotlightCanvas.SetActive(false);
		}

		if(levelNumber == 3)									//third level
		{
			LEVELIMAGEgameObject.GetComponent<ChangeFeaturedLevelImage>().Level2Image();
			level1Canvas.SetActive(false);
			level2Canvas.SetActive(true);
			level3Canvas.SetActive(false);
		}

		if(levelNumber == 4)									//fourth level
		{
			LEVELIMAGEgameObject.GetComponent<ChangeFeaturedLevelImage>().Level3Image();
			level2Canvas.SetActive(false);
			level3Canvas.SetActive(true);
			level4Canvas.SetActive(false);
		}

		if(levelNumber == 5)									//fifth level
		{
			LEVELIMAGEgameObject.GetComponent<ChangeFeaturedLevelImage>().Level4Image();
			level3Canvas.SetActive(false);
			level4Canvas.SetActive(true);
			level5Canvas.SetActive(false);
		}

		if(levelNumber == 6)									//sixth level
		{
			LEVELIMAGEgameObject.GetComponent<ChangeFeaturedLevelImage>().Level5Image();
			level4Canvas.SetActive(false);
			level5Canvas.SetActive(true);
			level6Canvas.SetActive(false);
		}
		
		if(levelNumber == 7)									//seventh level
		{
			LEVELIMAGEgameObject.GetComponent<ChangeFeaturedLevelImage>().Level6Image();
			level5Canvas.SetActive(false);
			level6Canvas.SetActive(true);
			level7Canvas.SetActive(false);
		}

        if (levelNumber == 8)									//eighth level
		{
			LEVELIMAGEgameObject.GetComponent<ChangeFeaturedLevelImage>().Level7Image();
			level6Canvas.SetActive(false);
			level7Canvas.SetActive(true);
			spotlightCanvas.SetActive(false);
		}
	}

    /// <summary>
    /// Hides the mini profile and every featured profile, then shows the full level profile filled
    /// with the given entry and search result.
    /// </summary>
    public void OpenLevelProfile(ServerManager.ServerLevelEntry data, SearchResultLevel levelSearchResult)
    {
        miniProfile.SetActive(false);
        foreach (LevelProfile profile in featuredProfiles)
            profile.gameObject.SetActive(false);
        levelProfile.SetActive(true);
        levelProfile.GetComponent<LevelProfile>().FillProfileDetails(data, levelSearchResult);
    }

    /// <summary>
    /// Searches for the creator of the active downloaded level; SetUpMiniProfile runs when the
    /// search returns.
    /// </summary>
    public void OpenMiniProfile()
    {
        string username = ManagerBehaviour<LevelManager>.Instance.GetDownloadedLevelCreatorName();
        ManagerBehaviour<ServerManager>.Instance.SearchForUser(username, new Action<Dictionary<int, AS_AccountInfo>>(SetUpMiniProfile));
    }

    public void CloseLevelProfile()
    {
        ManagerBehaviour<ServerManager>.Instance.StopSearching();
        levelProfile.GetComponent<LevelProfile>().StopLoadingProfile();
        levelProfile.SetActive(false);
        // Fetching the featured list again reloads the current page, since the featured profiles
        // were hidden when the full profile opened.
        DownloadFeaturedLevels();
    }

    public void OpenMiniProfile(string username)
    {
        ManagerBehaviour<ServerManager>.Instance.SearchForUser(username, new Action<Dictionary<int, AS_AccountInfo>>(SetUpMiniProfile));
    }

    private void SetUpMiniProfile(Dictionary<int, AS_AccountInfo> userData)
    {
        // Only the first match of the user search is shown.
        miniProfile.GetComponent<MiniProfile>().FillInProfileFields(userData.ToList()[0].Value);
        miniProfile.SetActive(true);
    }

    public void CloseMiniProfile()
    {
        miniProfile.SetActive(false);
    }

    /// <summary>
    /// Clears the stored level and user-levels flags before the mini profile returns to the user's
    /// level list.
    /// </summary>
    public void ExitLevelProfile()
    {
        ManagerBehaviour<LevelManager>.Instance.SetActiveOtherDownloadedLevelData(null);
        ManagerBehaviour<GameManager>.Instance.SetProfileFromUserLevelsFlag(false);
        ManagerBehaviour<LevelManager>.Instance.SetPlayingOtherUserLevelFlag(false);
        miniProfile.GetComponent<MiniProfile>().GoBackToUserLevels();
    }

    public void HideMainUI()
    {
        foreach (LevelProfile profile in featuredProfiles)
            profile.gameObject.SetActive(false);
    }

    /// <summary>
    /// Stores the current page in ServerManager so RestoreFeaturedPageValue can bring it back after
    /// a scene change.
    /// </summary>
    public void CacheFeaturedPageValue()
    {
        ManagerBehaviour<ServerManager>.Instance.SetFeaturedPageValue(currentFeaturedLevel);
    }

    public void RestoreFeaturedPageValue()
    {
        currentFeaturedLevel = ManagerBehaviour<ServerManager>.Instance.GetFeaturedPageValue();
    }

    public void SaveFeaturedIDList(List<int> IDs)
    {
        // A null list is ignored, and the saved FeaturedList stays as it was.
        if (IDs != null)
        {
            string idjson = ConversionUtility.NewSerializeToString<List<int>>(IDs);
            PlayerPrefs.SetString("FeaturedList", idjson);
        }
    }

    public void CancelSongDownload()
    {
        // While the mini profile is active the cancel goes to the full level profile; otherwise it
        // goes to the featured profile that was filled last.
        if (miniProfile.activeSelf)
            levelProfile.GetComponent<LevelProfile>().CancelSongDownload();
        else if (activeProfile != null)
            activeProfile.CancelSongDownload();
    }

	void Update () 
	{
        // Paging waits until at least one level is loaded, since both buttons index into
        // levelData.
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            if (levelData.Count > 0)
            {
                RightButton();
            }
		}

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            if (levelData.Count > 0)
            {
                LeftButton();
            }
		}

		//controller support
		if (Input.GetJoystickNames().Length > 0)                        // checks for input on controller
		{
			// On a controller, B leaves the menu through the same path as the back button.
			if(Input.GetButtonDown("BButton"))
			{
				BackButton();
			}

			if(Input.GetButtonDown("LeftBumper"))
            {
                if (levelData.Count > 0)
                {
                    LeftButton();
                }
            }

			if(Input.GetButtonDown("RightBumper"))
            {
                if (levelData.Count > 0)
                {                
                    RightButton();
                }
            }
        }
	}
}
