using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Collections.Generic;
using System;

/// <summary>
/// Lists the most recently downloaded levels and can reopen the profile of the level played last.
/// </summary>
public class RecentlyDownloadedMainMenu : MonoBehaviour {
	public GameObject MAINCANVASgameObject;

	//for hiding before a level is played
	public GameObject levelPage;
	public GameObject canvasTitle;

	public GameObject levelGrid;
	public GameObject levelSearchResultPrefab;
	public int numResultsPerPage;

	public GameObject miniProfile;
	public GameObject levelProfile;

	[SerializeField]
	private List<Sprite> difficultyIcons;

	private CustomizeCharacterPref characterPref;
	private CustomizeFlagsPref flagPref;
	private CustomizePetsPref petPref;
	private CustomizeCharacterBoardPref boardPref;
	private CustomizeCharacterJetpackPref jetpackPref;
	private CustomizeCharacterFlyingCarPref carPref;
	private CustomizeCharacterSpaceshipPref spaceshipPref;

	public GameObject B;


	// Use this for initialization
	void Start () {
		// B is shown only if a joystick is connected when Start runs.
		if (Input.GetJoystickNames().Length > 0)
		{
			B.SetActive(true);
		}

		//initialize profile if we need it
		miniProfile.GetComponent<MiniProfile>().InitializeIcons();
		characterPref = GetComponent<CustomizeCharacterPref>();
		flagPref = GetComponent<CustomizeFlagsPref>();
		petPref = GetComponent<CustomizePetsPref>();
		boardPref = GetComponent<CustomizeCharacterBoardPref>();
		jetpackPref = GetComponent<CustomizeCharacterJetpackPref>();
		carPref = GetComponent<CustomizeCharacterFlyingCarPref>();
		spaceshipPref = GetComponent<CustomizeCharacterSpaceshipPref>();

		//grab the key-value pairs of serialized levels from the cached level data
		List<KeyValuePair<int, string>> levelList = ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelData();

		//retrieve the most recent levels (k-v pairs)
		int index = levelList.Count - 1;
		// Takes entries from the end of the list. With 25 stored levels and 10 per page, i runs
		// from 24 down to 15, newest first. With 6 stored levels, numToGet is 0 and all six are
		// shown.
		int numToGet = levelList.Count >= numResultsPerPage ? levelList.Count - numResultsPerPage : 0;

		SearchResultLevel levelSearchResult = null;
		bool getProfileViewerLevel = ManagerBehaviour<GameManager>.Instance.GetProfileFromRDCanvasFlag();
		bool otherUserLevel = ManagerBehaviour<LevelManager>.Instance.GetPlayingOtherUserLevelFlag();
		ServerManager.ServerLevelEntry viewLevel = !otherUserLevel ? ManagerBehaviour<LevelManager>.Instance.GetActiveDownloadedLevelData()
																   : ManagerBehaviour<LevelManager>.Instance.GetActiveOtherDownloadedLevelData();

		for(int i = index; i >= numToGet; i--)
		{
			//get serialized level data
			string serializedLevel = levelList[i].Value;
			// Empty entries are skipped but still use up a slot, so fewer than numResultsPerPage
			// tiles can appear.
			if(string.IsNullOrEmpty(serializedLevel))
				continue;

			// First tries the LevelData format. On any exception the catch block reads the same
			// string as ServerLevelData, and the last constructor argument records which format
			// was used.
			try
			{
				LevelData data = ConversionUtility.DeserializeFromString<LevelData>(serializedLevel);

				GameObject levelEntry = (GameObject)Instantiate(levelSearchResultPrefab);
				SearchResultLevel newEntry = levelEntry.GetComponent<SearchResultLevel>();

				bool featuredFlag = data.GetFeaturedFlag();

				// The one featured flag fills all four flag slots, and the current time is passed
				// as the entry's date.
				ServerManager.ServerLevelEntry serverData = new ServerManager.ServerLevelEntry(data.GetServerID(), data.GetUsername(),
																						       data.GetName(), data.GetDescription(),
																						       data.GetRating(), featuredFlag, featuredFlag,
																						       featuredFlag, featuredFlag, serializedLevel, 
																						       data.GetDownloads(), data.GetLoves(), data.GetLength(),
																						       data.GetVersion(), data.GetSongName(), System.DateTime.Now, false);

				//no need to check if this level has been already downloaded; it already has been
				newEntry.SetResultData(serverData, difficultyIcons[data.GetRating()], true);
				newEntry.SetRecentlyDownloadedMenuReference(this);
				// The mini profile reference is passed only when the profile was reached from a
				// user's levels; otherwise it is null.
				newEntry.SetMiniProfileReference(!ManagerBehaviour<GameManager>.Instance.GetProfileFromUserLevelsFlag() ? null : miniProfile.GetComponent<MiniProfile>());
				levelEntry.transform.SetParent(levelGrid.transform);
				levelEntry.transform.localScale = Vector3.one;

				//if we got a level profile view request, and the level is our dude, go for it
				if(getProfileViewerLevel && !otherUserLevel && viewLevel != null && viewLevel.ID == data.GetServerID())
				{
					levelSearchResult = newEntry;
				}
			}
			catch(Exception)
			{
				// If this second read also throws, the exception leaves Start. The remaining
				// levels are then not listed and the flags below are not reset.
				ServerLevelData data = ConversionUtility.NewDeserializeFromString<ServerLevelData>(levelList[i].Value);

				GameObject levelEntry = (GameObject)Instantiate(levelSearchResultPrefab);
				SearchResultLevel newEntry = levelEntry.GetComponent<SearchResultLevel>();

				bool featuredFlag = data.Featured;

				ServerManager.ServerLevelEntry serverData = new ServerManager.ServerLevelEntry(data.ID, data.Username, data.Name,
																						       data.Description, data.Rating, featuredFlag, featuredFlag,
																						       featuredFlag, featuredFlag, serializedLevel, 
																						       data.Downloads, data.Loves, data.Length,
																						       data.Version, data.SongName, System.DateTime.Now, true);

				//no need to check if this level has been already downloaded; it already has been
				newEntry.SetResultData(serverData, difficultyIcons[data.Rating], true);
				newEntry.SetRecentlyDownloadedMenuReference(this);
				newEntry.SetMiniProfileReference(!ManagerBehaviour<GameManager>.Instance.GetProfileFromUserLevelsFlag() ? null : miniProfile.GetComponent<MiniProfile>());
				levelEntry.transform.SetParent(levelGrid.transform);
				levelEntry.transform.localScale = Vector3.one;

				//if we got a level profile view request, and the level is our dude, go for it
				if(getProfileViewerLevel && !otherUserLevel && viewLevel != null && viewLevel.ID == data.ID)
				{
					levelSearchResult = newEntry;
				}
			}
		}

		//after loading the level results, if we played a level prior to this, go to its level profile
		if(getProfileViewerLevel)
		{
			//if we got an other user level, call this to restore its position
			if(otherUserLevel)
			{
				// For another user's level, the tile comes from the mini profile's rebuilt page.
				// This path needs viewLevel to be non-null.
				levelSearchResult = miniProfile.GetComponent<MiniProfile>().ResetUserLevelsDisplay(viewLevel.ID);
				miniProfile.GetComponent<MiniProfile>().ResetUserLevelsDisplay(viewLevel.ID);
			}

			// levelSearchResult is null when no tile matched the level.
			OpenLevelProfile(viewLevel, levelSearchResult);
		}
		
		//reset return flag since we're here
		ManagerBehaviour<GameManager>.Instance.SetLevelProfileReturnFlag(false);
		ManagerBehaviour<GameManager>.Instance.SetProfileFromRDCanvasFlag(false);
	}

	void Update()
	{
		if(Input.GetJoystickNames().Length > 0)
		{
			if(Input.GetButtonDown("BButton"))
			{
				BackButton();
				
			}
			
		}
	}
	
	public void BackButton()
	{
		//detach and then destroy the level's canvas camera
		Destroy(MAINCANVASgameObject);

		// Needs a prefab with this exact name under a Resources folder, or Instantiate receives
		// null.
		GameObject mainMenu = (GameObject)Resources.Load("leveleditormainmenu");
		Instantiate(mainMenu, new Vector3(0f, 1.1f, -3.9f), transform.rotation);
	}

	public void OpenLevelProfile(ServerManager.ServerLevelEntry data, SearchResultLevel levelSearchResult)
	{
		levelPage.SetActive(false);
		canvasTitle.gameObject.SetActive(false);

		levelProfile.SetActive(true);
		levelProfile.GetComponent<LevelProfile>().FillProfileDetails(data, levelSearchResult);
	}
	
	public void CloseLevelProfile()
	{
		// Pending search and profile loading are stopped before the profile is hidden.
		ManagerBehaviour<ServerManager>.Instance.StopSearching();
		levelProfile.GetComponent<LevelProfile>().StopLoadingProfile();
		levelProfile.SetActive(false);

		//clear out the downloaded level data just in case we got here from a user's levels, since that is a relative grid search and as soon as we hit exit, we should clear it out
		ManagerBehaviour<LevelManager>.Instance.SetActiveDownloadedLevelData(null);

		canvasTitle.gameObject.SetActive(true);
		levelPage.SetActive(true);
	}

	public void OpenMiniProfile()
	{
		string creator = ManagerBehaviour<LevelManager>.Instance.GetDownloadedLevelCreatorName();
		// SetUpMiniProfile uses the first result, so the search must return at least one user.
		ManagerBehaviour<ServerManager>.Instance.SearchForUser(creator, SetUpMiniProfile);
	}

	public void OpenMiniProfile(string username)
	{
		ManagerBehaviour<ServerManager>.Instance.SearchForUser(username, SetUpMiniProfile);
	}

	private void SetUpMiniProfile(Dictionary<int, AS_AccountInfo> userData)
	{
		var userPair = userData.ToList();
		miniProfile.GetComponent<MiniProfile>().FillInProfileFields(userPair[0].Value);

		miniProfile.SetActive(true);
	}
	
	public void CloseMiniProfile()
	{
		miniProfile.SetActive(false);
	}

	public Sprite GetDifficultyIcon(int rating)
	{
		// rating must be a valid index into difficultyIcons.
		return difficultyIcons[rating];
	}

	public void ExitLevelProfile()
	{
		// For the player's own level this just closes the profile. For another user's level it
		// clears that state and both flags, then returns to the mini profile's level list.
		bool otherUserLevel = ManagerBehaviour<LevelManager>.Instance.GetPlayingOtherUserLevelFlag();
		if(!otherUserLevel)
		{
			CloseLevelProfile();
		}
		else
		{
			ManagerBehaviour<LevelManager>.Instance.SetActiveOtherDownloadedLevelData(null);
			ManagerBehaviour<LevelManager>.Instance.SetPlayingOtherUserLevelFlag(false);
			ManagerBehaviour<GameManager>.Instance.SetProfileFromUserLevelsFlag(false);

			miniProfile.GetComponent<MiniProfile>().GoBackToUserLevels();
		}
	}
	
	/// <summary>
	/// Called by MiniProfile.GetUserLevels before it shows the user's levels.
	/// </summary>
	public void HideMainUI()
	{
		levelPage.SetActive(false);
		canvasTitle.gameObject.SetActive(false);
	}
}
