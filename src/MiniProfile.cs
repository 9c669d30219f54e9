/*
 * Shows another user's profile summary and a paged list of that user's levels, and switches
 * between the profile, the level list and a single level's profile. InitializeIcons (called from
 * RecentlyDownloadedMainMenu.Start) caches the Image and outline-color components, so it must run
 * before FillInProfileFields writes to them. GetUserLevels asks the ServerManager for the levels
 * of the shown username, and DisplayUserLevels receives them as a callback and copies them into
 * levelResults. GoToResultsPage and DisplayParticularResultsPage then slice that list one page at
 * a time. Page numbers can be parked in the ServerManager and read back so that
 * ResetUserLevelsDisplay can rebuild the page a level was chosen from and return that level's row.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Collections.Generic;
public class MiniProfile : MonoBehaviour {
	#region text profile details
	public Text usernameText;
	public Text idText;
	public Text expText;
	public Text secretKeysText;
	public Text demonKeysText;
	public Text unlockedCharactersText;

	public Text levelsFeaturedText;
	public Text levelsInSpotlightText;
	public Text trophiesObtainedText;
	public Text ghostLevelsCompletedText;
	#endregion

	#region icons
	public CustomizeCharacterPref characterPref;
	public CustomizeFlagsPref flagPref;
	public CustomizePetsPref petPref;
	public CustomizeCharacterBoardPref boardPref;
	public CustomizeCharacterJetpackPref jetpackPref;
	public CustomizeCharacterFlyingCarPref carPref;
	public CustomizeCharacterSpaceshipPref spaceshipPref;

	public CustomizeCharacterPref characterOutlinePref;
	public CustomizeCharacterBoardPref boardOutlinePref;
	public CustomizeCharacterJetpackPref jetpackOutlinePref;
	public CustomizeCharacterFlyingCarPref carOutlinePref;
	public CustomizeCharacterSpaceshipPref spaceshipOutlinePref;

	/// <summary>
	/// Taken from this same GameObject in InitializeIcons; turns outlineColorChoice into the Color
	/// shared by every outline image.
	/// </summary>
	private OutlineColorImageNumber outlineColorPref;
	private Image character, flag, pet, board, jetpack, car, spaceship;	
	private Image characterOutline, boardOutline, jetpackOutline, carOutline, spaceshipOutline;
	#endregion

	#region social media buttons
	/// <summary>
	/// Set by FillInProfileFields and opened by the matching Go... method; a button is interactable
	/// only when its link is non-empty.
	/// </summary>
	private string twitchLink, youtubeLink, twitterLink, instagramLink;
	public Button twitchButton, youtubeButton, twitterButton, instagramButton;
	#endregion

	#region user levels section
	public GameObject profileContents;
	public GameObject userLevelsSectionContainer;
	public GameObject userLevelsSectionSpinner;
	public GameObject userLevelsSectionGrid;
	public GameObject userLevelsSectionLeftButton;
	public GameObject userLevelsSectionRightButton;
	public Text userLevelsSectionPageText;
	public GameObject levelSearchResultPrefab;
	public Sprite[] difficultyIcons;
	/// <summary>
	/// Only the menus assigned in the inspector take part: GetUserLevels hides every non-null one,
	/// while GoBackToUserProfile closes just the first non-null one in the order search, recently
	/// downloaded, featured.
	/// </summary>
	[SerializeField]
	private SearchMainMenu searchMenu;
	[SerializeField]
	private RecentlyDownloadedMainMenu recentlyDownloadedMenu;
	[SerializeField]
	private FeaturedMainMenu featuredMenu;
	/// <summary>
	/// World-space y of the grid, recorded in InitializeIcons; every redraw moves the grid back to
	/// it so a new page starts scrolled to the top.
	/// </summary>
	private float scrollRectOriginalY;
	/// <summary>
	/// Holds the entries in the order the dictionary enumerates them; page N covers indices
	/// (N-1)*numResultsPerPage onward.
	/// </summary>
	private List<KeyValuePair<int, ServerManager.ServerLevelEntry>> levelResults = new List<KeyValuePair<int, ServerManager.ServerLevelEntry>>();
	private int totalNumResults, numResultsPages;
	/// <summary>
	/// Divisor in the page count, so it must be greater than zero.
	/// </summary>
	public int numResultsPerPage;
	/// <summary>
	/// One-based; it runs from 1 to numResultsPages.
	/// </summary>
	private int currentResultPage;
	#endregion

	#region level profile
	public GameObject userLevelProfile;
	/// <summary>
	/// True only while ResetUserLevelsDisplay runs DisplayParticularResultsPage, so that one redraw
	/// can capture the row whose ID equals chosenLevelID.
	/// </summary>
	private bool gettingChosenLevelEntry;
	private SearchResultLevel chosenLevelEntry;
	private int chosenLevelID;
	#endregion

	public void InitializeIcons()
	{
		scrollRectOriginalY = userLevelsSectionGrid.transform.position.y;
		outlineColorPref = GetComponent<OutlineColorImageNumber>();

		character            = characterPref.GetComponent<Image>();
		flag                 = flagPref.GetComponent<Image>();
		pet                  = petPref.GetComponent<Image>();
		board                = boardPref.GetComponent<Image>();
		jetpack              = jetpackPref.GetComponent<Image>();
		car                  = carPref.GetComponent<Image>();
		spaceship            = spaceshipPref.GetComponent<Image>();

		characterOutline     = characterOutlinePref.GetComponent<Image>();
		boardOutline         = boardOutlinePref.GetComponent<Image>();
		jetpackOutline       = jetpackOutlinePref.GetComponent<Image>();
		carOutline           = carOutlinePref.GetComponent<Image>();
		spaceshipOutline     = spaceshipOutlinePref.GetComponent<Image>();
	}

	public void FillInProfileFields(AS_AccountInfo accountInfo)
	{
		//fill in text fields
		usernameText.text               = accountInfo.GetFieldValue("Username");
		// Only the ID gets a label prefix; the other fields are shown exactly as the account
		// returns them.
		idText.text                     = string.Format("ID: {0}", accountInfo.GetFieldValue("ID"));
		expText.text                    = accountInfo.GetFieldValue("EXP");
		secretKeysText.text             = accountInfo.GetFieldValue("SecretKeys");
		demonKeysText.text              = accountInfo.GetFieldValue("DemonKeys");
		unlockedCharactersText.text     = accountInfo.GetFieldValue("CharactersUnlocked");
		trophiesObtainedText.text       = accountInfo.GetFieldValue("TrophiesObtained");

		levelsFeaturedText.text         = accountInfo.GetFieldValue("LevelsFeatured");
		levelsInSpotlightText.text      = accountInfo.GetFieldValue("LevelsInSpotlight");
		ghostLevelsCompletedText.text   = accountInfo.GetFieldValue("GhostLevelsCompleted");

		//enable and link social media buttons if available
		twitchLink = accountInfo.GetFieldValue("TwitchLink");
		// A null or empty link disables the button, so the UI cannot open an empty URL.
		twitchButton.interactable = !string.IsNullOrEmpty(twitchLink);

		twitterLink = accountInfo.GetFieldValue("TwitterLink");
		twitterButton.interactable = !string.IsNullOrEmpty(twitterLink);

		youtubeLink = accountInfo.GetFieldValue("YouTubeLink");
		youtubeButton.interactable = !string.IsNullOrEmpty(youtubeLink);

		instagramLink = accountInfo.GetFieldValue("InstagramLink");
		instagramButton.interactable = !string.IsNullOrEmpty(instagramLink);

		//assign sprites and outline colors
		character.overrideSprite = characterPref.GetCharacter(accountInfo.customInfo.characterChoice);
		// The outline pref is given the same choice as the main sprite so the outline matches the
		// character; the flag and pet have no outline image.
		characterOutline.overrideSprite = characterOutlinePref.GetCharacter(accountInfo.customInfo.characterChoice);

		flag.overrideSprite = flagPref.GetFlag(accountInfo.customInfo.flagChoice);

		pet.overrideSprite = petPref.GetPet(accountInfo.customInfo.petChoice);

		board.overrideSprite = boardPref.GetBoard(accountInfo.customInfo.boardChoice);
		boardOutline.overrideSprite = boardOutlinePref.GetBoard(accountInfo.customInfo.boardChoice);

		jetpack.overrideSprite = jetpackPref.GetJetpack(accountInfo.customInfo.jetpackChoice);
		jetpackOutline.overrideSprite = jetpackOutlinePref.GetJetpack(accountInfo.customInfo.jetpackChoice);

		car.overrideSprite = carPref.GetCar(accountInfo.customInfo.carChoice);
		carOutline.overrideSprite = carOutlinePref.GetCar(accountInfo.customInfo.carChoice);
		
		spaceship.overrideSprite = spaceshipPref.GetSpaceship(accountInfo.customInfo.spaceshipChoice);
		spaceshipOutline.overrideSprite = spaceshipOutlinePref.GetSpaceship(accountInfo.customInfo.spaceshipChoice);

		Color color = outlineColorPref.GetColor(accountInfo.customInfo.outlineColorChoice);
		// A single color is looked up once and chained into all five outline images.
		characterOutline.color = boardOutline.color = jetpackOutline.color = carOutline.color = spaceshipOutline.color = color;
	}

	public void GoToTwitchChannel()
	{
		Application.OpenURL(twitchLink);
	}

	public void GoToYoutubeChannel()
	{
		Application.OpenURL(youtubeLink);
	}

	public void GoToTwitterPage()
	{
		Application.OpenURL(twitterLink);
	}

	public void GoToInstagramPage()
	{
		Application.OpenURL(instagramLink);
	}

	public void GetUserLevels()
	{
		//hide current UIs
		userLevelProfile.SetActive(false);
		profileContents.SetActive(false);
		if(searchMenu != null)
		{
			searchMenu.HideMainUI();
			// If several menus are assigned, the flag ends up as set by the last non-null one in
			// this order, so a recently downloaded or featured menu overrides the true set here.
			ManagerBehaviour<GameManager>.Instance.SetProfileFromSearchedUsersFlag(true);
		}
		if(recentlyDownloadedMenu != null)
		{
			recentlyDownloadedMenu.HideMainUI();
			ManagerBehaviour<GameManager>.Instance.SetProfileFromSearchedUsersFlag(false);
		}
		if(featuredMenu != null)
		{
			featuredMenu.HideMainUI();
			ManagerBehaviour<GameManager>.Instance.SetProfileFromSearchedUsersFlag(false);
		}

		//show the spinner before getting the results
		userLevelsSectionSpinner.SetActive(true);

		// Uses the username text, so FillInProfileFields must already have run; the reply arrives
		// later in DisplayUserLevels, which hides the spinner.
		ManagerBehaviour<ServerManager>.Instance.GetUserLevels(usernameText.text, DisplayUserLevels);
	}

	//display the user's levels
	private void DisplayUserLevels(Dictionary<int, ServerManager.ServerLevelEntry> userLevels)
	{
		//clear out previous search results
		while(userLevelsSectionGrid.transform.childCount > 0)
		{
			// Destroy only takes effect at the end of the frame, so the child is detached first;
			// otherwise childCount would not drop and this loop would never end.
			GameObject childObj = userLevelsSectionGrid.transform.GetChild(0).gameObject;
			childObj.transform.SetParent(null);
			Destroy(childObj);
		}

		//reset the position of the scroll container first
		userLevelsSectionGrid.transform.position = new Vector3(userLevelsSectionGrid.transform.position.x, scrollRectOriginalY, userLevelsSectionGrid.transform.position.z);

		//get rid of user level spinner
		userLevelsSectionSpinner.SetActive(false);

		//if there are search results to show
		if(userLevels != null)
		{
			//reset the position of the scroll container first
			userLevelsSectionGrid.transform.position = new Vector3(userLevelsSectionGrid.transform.position.x, scrollRectOriginalY, userLevelsSectionGrid.transform.position.z);

			//compute the number of pages
			totalNumResults = userLevels.Count;
			// Ceiling division: 25 results at 10 per page gives 2 + 1 = 3 pages, while 20 results
			// gives exactly 2.
			numResultsPages = totalNumResults / numResultsPerPage + (totalNumResults % numResultsPerPage == 0 ? 0 : 1);
			// With zero results the label still reads "1 / 1" rather than "1 / 0".
			numResultsPages = Mathf.Max(numResultsPages, 1);
			currentResultPage = 1;

			// The page arrows appear only when there is more than one page.
			userLevelsSectionLeftButton.SetActive(numResultsPages > 1);
			userLevelsSectionRightButton.SetActive(numResultsPages > 1);

			levelResults.Clear();
			// ToList builds a new list, so the Clear above only empties the old one.
			levelResults = userLevels.ToList();

			// Builds page 1 only: with several pages it takes numResultsPerPage entries (10 of
			// 25), and with one page it takes all of them, which is at most one page.
			for(int i = 0, num = numResultsPages > 1 ? numResultsPerPage : totalNumResults; i < num; i++)
			{
				KeyValuePair<int, ServerManager.ServerLevelEntry> pair = levelResults[i];
				ServerManager.ServerLevelEntry searchResult = pair.Value;

				GameObject levelEntry = (GameObject)Instantiate(levelSearchResultPrefab);
				SearchResultLevel newEntry = levelEntry.GetComponent<SearchResultLevel>();

				//check if the level has already been downloaded
				bool isDownloaded = ManagerBehaviour<GameManager>.Instance.HasDownloadedLevel(searchResult.ID);

				// The level's Rating is used directly as an index into difficultyIcons, so it must
				// lie within that array.
				newEntry.SetResultData(searchResult, difficultyIcons[searchResult.Rating], isDownloaded);
				newEntry.SetMiniProfileReference(this);
				levelEntry.transform.SetParent(userLevelsSectionGrid.transform);
				// SetParent keeps the world transform by default, which can leave an odd local
				// scale under a scaled canvas, so the scale is reset after parenting.
				levelEntry.transform.localScale = Vector3.one;
			}

			userLevelsSectionPageText.text = string.Format("{0} / {1}",  currentResultPage, numResultsPages);
			userLevelsSectionPageText.gameObject.SetActive(true);
			userLevelsSectionContainer.SetActive(true);
		}
	}

	//go to the next or previous page
	public void GoToResultsPage(int direction)
	{
		// Wraps around at both ends: with 3 pages, going back from page 1 gives 3 and going
		// forward from page 3 gives 1.
		userLevelsSectionSpinner.SetActive(false);

		//if we're on the first page and we go backward
		if(currentResultPage == 1 && direction < 0)
			currentResultPage = numResultsPages;
		//or if we're on the last page and we go forward
		else if(currentResultPage == numResultsPages && direction > 0)
			currentResultPage = 1;
		//otherwise, go to next/prev
		else
			currentResultPage += direction;
		
		DisplayParticularResultsPage();
	}

	private void DisplayParticularResultsPage()
	{
		//clear out previous search results
		while(userLevelsSectionGrid.transform.childCount > 0)
		{
			GameObject childObj = userLevelsSectionGrid.transform.GetChild(0).gameObject;
			childObj.transform.SetParent(null);
			Destroy(childObj);
		}

		//reset the position of the scroll container first
		userLevelsSectionGrid.transform.position = new Vector3(userLevelsSectionGrid.transform.position.x, scrollRectOriginalY, userLevelsSectionGrid.transform.position.z);

		// Zero-based start index; for page 3 at 10 per page with 25 results it is 20, and 20 + 10
		// > 25 gives num = 5, so entries 20 to 24 are shown.
		int index = (currentResultPage - 1) * numResultsPerPage;
		int num = index + numResultsPerPage <= levelResults.Count ? numResultsPerPage : levelResults.Count - index;

		// i holds the fixed end bound while index itself moves forward as the cursor.
		for(int i = index + num; index < i; index++)
		{
			KeyValuePair<int, ServerManager.ServerLevelEntry> pair = levelResults[index];
			ServerManager.ServerLevelEntry searchResult = pair.Value;

			GameObject levelEntry = (GameObject)Instantiate(levelSearchResultPrefab);
			SearchResultLevel newEntry = levelEntry.GetComponent<SearchResultLevel>();

			//check if the level has already been downloaded
			bool isDownloaded = ManagerBehaviour<GameManager>.Instance.HasDownloadedLevel(searchResult.ID);

			newEntry.SetResultData(searchResult, difficultyIcons[searchResult.Rating], isDownloaded);
			newEntry.SetMiniProfileReference(this);

			// Keeps the row for the requested level and clears the flag so that only the first
			// match is kept.
			if(gettingChosenLevelEntry && chosenLevelID == searchResult.ID)
			{
				chosenLevelEntry = newEntry;
				gettingChosenLevelEntry = false;
			}

			levelEntry.transform.SetParent(userLevelsSectionGrid.transform);
			levelEntry.transform.localScale = Vector3.one;
		}

		userLevelsSectionPageText.text = string.Format("{0} / {1}",  currentResultPage, numResultsPages);
	}
	
	//display a particular level
	public void OpenLevelProfile(ServerManager.ServerLevelEntry data, SearchResultLevel levelSearchResult)
	{
		userLevelsSectionContainer.SetActive(false);

		userLevelProfile.SetActive(true);
		// LevelProfile receives the row too, so it can act on the entry the user chose.
		userLevelProfile.GetComponent<LevelProfile>().FillProfileDetails(data, levelSearchResult);
	}

	//go back to the user levels search results
	public void GoBackToUserLevels()
	{
		userLevelProfile.SetActive(false);
		profileContents.SetActive(false);
		userLevelsSectionContainer.SetActive(true);
		// Also activates this object, for when it is entered from a level profile while the mini
		// profile is hidden.
		gameObject.SetActive(true);
	}

	//go back to the previous user profile's page
	public void GoBackToUserProfile()
	{
		//get the level profile to exit the error dialog (in case it's being displayed) and then hide it
		if(searchMenu != null)
			searchMenu.CloseLevelProfile();
		else if(recentlyDownloadedMenu != null)
			recentlyDownloadedMenu.CloseLevelProfile();
		else if(featuredMenu != null)
			featuredMenu.CloseLevelProfile();

		//retrieve old user data and fill in the profile's details
		Dictionary<int, AS_AccountInfo> userData = ManagerBehaviour<ServerManager>.Instance.GetUserSearchResults();
		// Takes the first stored search result; an empty dictionary would make pair[0] throw.
		var pair = userData.ToList();
		FillInProfileFields(pair[0].Value);

		userLevelsSectionContainer.SetActive(false);
		profileContents.SetActive(true);
	}

	//cache user page values
	public void CacheUserPageValues()
	{
		// Stores the pair that RestoreUserPageValues reads back as [current page, page count].
		ManagerBehaviour<ServerManager>.Instance.SetUserPageValues(currentResultPage, numResultsPages);
	}

	//restore user page values
	public void RestoreUserPageValues()
	{
		int[] pageValues = ManagerBehaviour<ServerManager>.Instance.GetUserPageValues();
		currentResultPage = pageValues[0];
		numResultsPages = pageValues[1];
	}

	//reset the user levels' page to the one which the profile viewer chose the level from
	public SearchResultLevel ResetUserLevelsDisplay(int ID)
	{
		//restore user page values
		RestoreUserPageValues();

		//generate a list of levels to display
		Dictionary<int, ServerManager.ServerLevelEntry> userLevels = ManagerBehaviour<ServerManager>.Instance.GetUserLevels();
		// Rebuilds the list from the levels the ServerManager already holds, with no new request,
		// and then redraws the restored page.
		levelResults = userLevels.ToList();
		chosenLevelID = ID;
		gettingChosenLevelEntry = true;
		DisplayParticularResultsPage();
		// If the ID is not on that page, the returned value stays whatever chosenLevelEntry held
		// before; the flag is cleared so later page turns cannot replace it.
		gettingChosenLevelEntry = false;

		return chosenLevelEntry;
	}
}
