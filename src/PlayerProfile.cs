/*
 * Drives the account profile panel. At startup it shows cached data, logs in silently from stored
 * PlayerPrefs credentials, or stays logged out. InitializeProfile shows the spinner and asks
 * ServerManager to download account info, with FillInProfileFields as the callback that receives a
 * numeric result code. Saving uploads through ServerManager, and ReloadProfile then downloads
 * again on success. The PlayerPrefs key AccountState (1 logged in, 0 logged out) and the flags
 * isAutoLoggingIn and isLoadingData decide which branch runs and whether error dialogs appear.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerProfile : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared by every instance and read by Update; it is true between OpenProfile
	/// and CloseProfile.
	/// </summary>
	public static bool inProfileBool = false;

	public GameObject ProfileScreen;
	public GameObject RegisterLoginScreen;
	public GameObject LogoutScreen;
	public GameObject RegisterScreen;
	public GameObject LoginScreen;
	public GameObject SetupScreen;
	public GameObject DisclaimerGO;
	public GameObject ResendEmailGO;
	public GameObject ProfileGO;
	public GameObject SetupSocialMediasGO;

    public Text usernameTextMM;
	public Text idText;
	public Text usernameText;
	public Text expText;
	public Text secretKeysText;
    public Text demonKeysText;
	public Text unlockedCharactersText;
    public Text levelsFeaturedText;
    public Text levelsInSpotlightText;
	public Text trophiesObtainedText;
	public Text ghostLevelsCompletedText;

	public CustomizeCharacterPref characterPref;
	public CustomizeFlagsPref flagPref;
	public CustomizePetsPref petPref;
	public CustomizeCharacterBoardPref boardPref;
	public CustomizeCharacterJetpackPref jetpackPref;
    public CustomizeCharacterFlyingCarPref carPref;
    public CustomizeCharacterSpaceshipPref spaceshipPref;
	public OutlineColorImageNumber mainCharacterOutlinePref;
	public OutlineColorImageNumber mainBoardOutlinePref;
	public OutlineColorImageNumber mainJetpackOutlinePref;
	public CustomizeCharacterPref mainCharacterPref;
	public CustomizeFlagsPref mainFlagPref;
	public CustomizePetsPref mainPetPref;
	public CustomizeCharacterBoardPref mainBoardPref;
	public CustomizeCharacterJetpackPref mainJetpackPref;
	public CustomizeCharacterPref mainCharacterShapePref;
	public CustomizeCharacterBoardPref mainBoardShapePref;
	public CustomizeCharacterJetpackPref mainJetpackShapePref;
	public CustomizeCharacterPref characterOutlinePref;
	public CustomizeCharacterBoardPref boardOutlinePref;
	public CustomizeCharacterJetpackPref jetpackOutlinePref;
    public CustomizeCharacterFlyingCarPref carOutlinePref;
    public CustomizeCharacterSpaceshipPref spaceshipOutlinePref;
	/// <summary>
	/// Taken from this same GameObject in Start; it supplies the single color applied to all
	/// outline images.
	/// </summary>
	private OutlineColorImageNumber outlineColorPref;

	/// <summary>
	/// Image components of the preview objects, cached in Start so FillInProfileFields can swap
	/// their sprites.
	/// </summary>
	private Image character;
	private Image flag;
	private Image pet;
	private Image board;
	private Image jetpack;
    private Image car;
    private Image spaceship;
	private Image characterOutline;
	private Image boardOutline;
	private Image jetpackOutline;
    private Image carOutline;
    private Image spaceshipOutline;

    public GameObject userButton;

	public Dropdown youtubeLinkTypeDropdown;

	private string twitchLink;
	private string youtubeLink;
	private string twitterLink;
	private string instagramLink;

	public Button twitchButton;
	public Button youtubeButton;
	public Button twitterButton;
	public Button instagramButton;

	public Button loadButton;
	public Button saveButton;
	public Button optionsButton;
	public Button logoutButton;

	public InputField twitchInputField;
	public InputField youtubeInputField;
	public InputField twitterInputField;
	public InputField instagramInputField;

	public GameObject loadingSpinner;
    public GameObject xButton;

	/// <summary>
	/// True only during a silent login from stored credentials. FillInProfileFields checks it to
	/// suppress error dialogs, and clears it after every result except an unrecognised numeric
	/// code.
	/// </summary>
	private bool isAutoLoggingIn = false;
	/// <summary>
	/// Set by LoadAccountInfo and cleared by SaveAccountInfo and Start. When true, a successful
	/// download re-applies the main menu customization even if the account is already logged in.
	/// </summary>
	private bool isLoadingData = false;

	public GameObject B;

    // Use this for initialization
    void Start () {

		isLoadingData = false;

		// B is activated only when at least one joystick name is reported.
		if (Input.GetJoystickNames().Length > 0) {

			B.SetActive (true);

		}

        outlineColorPref = GetComponent<OutlineColorImageNumber>();

		character = characterPref.GetComponent<Image> ();
		flag = flagPref.GetComponent<Image> ();
		pet = petPref.GetComponent<Image> ();
		board = boardPref.GetComponent<Image> ();
		jetpack = jetpackPref.GetComponent<Image> ();
        car = carPref.GetComponent<Image> ();
        spaceship = spaceshipPref.GetComponent<Image> ();
		characterOutline = characterOutlinePref.GetComponent<Image> ();
		boardOutline = boardOutlinePref.GetComponent<Image> ();
		jetpackOutline = jetpackOutlinePref.GetComponent<Image> ();
        carOutline = carOutlinePref.GetComponent<Image> ();
        spaceshipOutline = spaceshipOutlinePref.GetComponent<Image> ();

		// An account already marked logged in is shown by passing "0" straight to
		// FillInProfileFields, which runs its success branch without starting a download here.
		if (PlayerPrefs.GetInt("AccountState") == 1) {

			isAutoLoggingIn = false;

			FillInProfileFields ("0");

			return;

		}

		// Both keys are needed for a silent login. The stored ID is handed to ServerManager before
		// the download, and the stored name is shown at once while it runs.
		if (PlayerPrefs.HasKey ("CurrentAccountID") && PlayerPrefs.HasKey ("CurrentAccountUsername")) {

			isAutoLoggingIn = true;

			ManagerBehaviour <ServerManager>.Instance.SetPlayerID (PlayerPrefs.GetInt ("CurrentAccountID"));

			usernameTextMM.text = PlayerPrefs.GetString ("CurrentAccountUsername");

			InitializeProfile ();
		
		} else {

			isAutoLoggingIn = false;

			usernameTextMM.text = string.Empty;
			
		}

	}

	public void InitializeProfile() {

		loadingSpinner.SetActive (true);

		ProfileScreen.SetActive (false);

		// The result arrives later, as a string code, in FillInProfileFields.
		ManagerBehaviour <ServerManager>.Instance.AttemptToDownloadAccountInfo (FillInProfileFields);
	
	}

	public void FillInProfileFields(string result) {

		// If this component was destroyed before the callback runs, Unity's overloaded comparison
		// treats it as null and the whole body is skipped.
		if (this != null) {

			ManagerBehaviour <DialogManager>.Instance.SetDecisionFlag (false);

			int flag;

			// A non-numeric result falls to the final else and is reported like a database error.
			bool canParse = int.TryParse (result, out flag);

			if (canParse) {

				// 0 is success, 1 and 2 are the no-connection and database error codes handled
				// below, and any other number logs the user out.
				if (flag == 0) {

					int mergeLevelData = PlayerPrefs.GetInt ("CanMergeLevelData");

					// Runs on a first login (AccountState still 0) or an explicit load. It marks
					// the account logged in, merges level data when CanMergeLevelData is 1, and
					// refreshes the main menu's character, board, flag, pet, jetpack, shape and
					// outline displays.
					if (PlayerPrefs.GetInt ("AccountState") == 0 || isLoadingData) {

						isLoadingData = false;

						PlayerPrefs.SetInt ("AccountState", 1);

						if (mergeLevelData == 1) {
							ManagerBehaviour <ServerManager>.Instance.PerformLoadMerge ();
						}

						mainCharacterPref.ChangeCharacter ();
						mainBoardPref.ChangeCharacter ();
						mainFlagPref.ChangeCharacter ();
						mainPetPref.ChangeCharacter ();
						mainJetpackPref.ChangeCharacter ();
						mainCharacterShapePref.ChangeCharacter ();
						mainBoardShapePref.ChangeCharacter ();
						mainJetpackShapePref.ChangeCharacter ();
						mainCharacterOutlinePref.DisplayNumber ();
						mainBoardOutlinePref.DisplayNumber ();
						mainJetpackOutlinePref.DisplayNumber ();

					}

					// Username, ID, and the featured and spotlight counts come from the downloaded
					// account info; the other statistics come from local PlayerPrefs.
					usernameTextMM.text = usernameText.text = ManagerBehaviour <ServerManager>.Instance.GetAccountInfoAtFieldValue ("Username");

					idText.text = string.Format ("ID: {0}", ManagerBehaviour <ServerManager>.Instance.GetAccountInfoAtFieldValue ("ID"));

					expText.text = PlayerPrefs.GetInt ("Level").ToString ();

					secretKeysText.text = PlayerPrefs.GetInt ("SecretKeysUnlocked").ToString ();

                    demonKeysText.text = PlayerPrefs.GetInt("SecretDemonKeysUnlocked").ToString();

					unlockedCharactersText.text = PlayerPrefs.GetInt ("CharactersUnlocked").ToString ();

					trophiesObtainedText.text = PlayerPrefs.GetInt("TrophiesObtained").ToString();

                    levelsFeaturedText.text = ManagerBehaviour<ServerManager>.Instance.GetAccountInfoAtFieldValue ("LevelsFeatured");

                    levelsInSpotlightText.text = ManagerBehaviour<ServerManager>.Instance.GetAccountInfoAtFieldValue("LevelsInSpotlight");

					ghostLevelsCompletedText.text = PlayerPrefs.GetInt("GhostLevelsCompleted").ToString();

					// Each social link is stored as a full URL. An empty link disables its button
					// and clears its input field.
					twitchLink = PlayerPrefs.GetString ("UserTwitch");

					if (!(string.IsNullOrEmpty (twitchLink)))
						twitchButton.interactable = true;
					else
						twitchButton.interactable = false;

					twitchInputField.text = twitchButton.interactable ? twitchLink.Split ('/') [3] : string.Empty;

					twitterLink = PlayerPrefs.GetString ("UserTwitter");

					if (!(string.IsNullOrEmpty (twitterLink)))
						twitterButton.interactable = true;
					else
						twitterButton.interactable = false;

					twitterInputField.text = twitterButton.interactable ? twitterLink.Split ('/') [3] : string.Empty;

					youtubeLink = PlayerPrefs.GetString ("UserYoutube");

					// Links containing "user" select dropdown entry 0 and others select entry 1;
					// an empty link resets the dropdown to 0.
					if (!(string.IsNullOrEmpty (youtubeLink)))
						youtubeLinkTypeDropdown.value = youtubeLink.Contains ("user") ? 0 : 1;
					else
						youtubeLinkTypeDropdown.value = 0;

					if (!(string.IsNullOrEmpty (youtubeLink)))
						youtubeButton.interactable = true;
					else
						youtubeButton.interactable = false;

					 youtubeInputField.text = youtubeButton.interactable ? youtubeLink.Split ('/') [4] : string.Empty;

					instagramLink = PlayerPrefs.GetString ("UserInstagram");

					if (!(string.IsNullOrEmpty (instagramLink)))
						instagramButton.interactable = true;
					else
						instagramButton.interactable = false;

					instagramInputField.text = instagramButton.interactable ? instagramLink.Split ('/') [3] : string.Empty;

					// Each preview uses its stored selection index. Character, board, jetpack, car
					// and spaceship also get a matching sprite from their outline pref.
					character.overrideSprite = characterPref.GetCharacter (PlayerPrefs.GetInt ("CurrentCharacter"));
					characterOutline.overrideSprite = characterOutlinePref.GetCharacter (PlayerPrefs.GetInt ("CurrentCharacter"));

					this.flag.overrideSprite = flagPref.GetFlag (PlayerPrefs.GetInt ("CurrentFlag"));

					pet.overrideSprite = petPref.GetPet (PlayerPrefs.GetInt ("CurrentPet"));

					board.overrideSprite = boardPref.GetBoard (PlayerPrefs.GetInt ("CurrentBoard"));
					boardOutline.overrideSprite = boardOutlinePref.GetBoard (PlayerPrefs.GetInt ("CurrentBoard"));

					jetpack.overrideSprite = jetpackPref.GetJetpack (PlayerPrefs.GetInt ("CurrentJetpack"));
					jetpackOutline.overrideSprite = jetpackOutlinePref.GetJetpack (PlayerPrefs.GetInt ("CurrentJetpack"));

					car.overrideSprite = carPref.GetCar (PlayerPrefs.GetInt ("CurrentFlyingCar"));
					carOutline.overrideSprite = carOutlinePref.GetCar (PlayerPrefs.GetInt ("CurrentFlyingCar"));

					spaceship.overrideSprite = spaceshipPref.GetSpaceship (PlayerPrefs.GetInt ("CurrentSpaceship"));
					spaceshipOutline.overrideSprite = spaceshipOutlinePref.GetSpaceship (PlayerPrefs.GetInt ("CurrentSpaceship"));

					// One color, looked up from CurrentOutlineColor, is assigned to all five
					// outline images through a chained assignment.
					characterOutline.color = spaceshipOutline.color = carOutline.color = jetpackOutline.color = boardOutline.color = 
						outlineColorPref.GetColor (PlayerPrefs.GetInt ("CurrentOutlineColor"));

					// Swaps the spinner for the profile screen and re-enables the user and system
					// buttons.
					loadingSpinner.SetActive (false);
                
					SetupSocialMediasGO.SetActive (false);

					LoginScreen.SetActive (false);

					ProfileScreen.SetActive (true);

					userButton.GetComponent<Button> ().interactable = true;

					EnableSystemButtons ();

					// Set again here because the block above only runs on a first login or an
					// explicit load.
					PlayerPrefs.SetInt ("AccountState", 1);

					isAutoLoggingIn = false;

				} else if (flag == 1) {

					usernameTextMM.text = string.Empty;

					// Dialogs appear only for requests the user started; a failed silent login
					// just clears the name and closes the profile.
					if (!isAutoLoggingIn) {

						ManagerBehaviour <DialogManager>.Instance.SetDecisionFlag (false);
						// The DialogManager is configured first, then the DialogBox scene is
						// loaded additively over the current scene.
						ManagerBehaviour <DialogManager>.Instance.SetNotification (StatusMessages.NoServerConnectionFunc ());
						ManagerBehaviour <DialogManager>.Instance.SetDialogActions (null, null, null);

						SceneManager.LoadScene ("DialogBox", LoadSceneMode.Additive);

					}

					isAutoLoggingIn = false;

                    CloseProfile();

				} else if (flag == 2) {

					usernameTextMM.text = string.Empty;

					if (!isAutoLoggingIn) {

						ManagerBehaviour <DialogManager>.Instance.SetDecisionFlag (false);
						ManagerBehaviour <DialogManager>.Instance.SetNotification (StatusMessages.MySQLErrorFunc ());
						ManagerBehaviour <DialogManager>.Instance.SetDialogActions (null, null, null);

						SceneManager.LoadScene ("DialogBox", LoadSceneMode.Additive);

					} 

					isAutoLoggingIn = false;

                    CloseProfile();

				} else {

					usernameTextMM.text = string.Empty;

                    CloseProfile();

					// Deleting the stored ID and username stops Start and OpenProfile from
					// attempting another silent login.
					PlayerPrefs.SetInt ("AccountState", 0); //Logout

					PlayerPrefs.DeleteKey ("CurrentAccountUsername");

					PlayerPrefs.DeleteKey ("CurrentAccountID");

				}

			} else {

				usernameTextMM.text = string.Empty;

				if (!isAutoLoggingIn) {

					ManagerBehaviour <DialogManager>.Instance.SetDecisionFlag (false);
					ManagerBehaviour <DialogManager>.Instance.SetNotification (StatusMessages.MySQLErrorFunc ());
					ManagerBehaviour <DialogManager>.Instance.SetDialogActions (null, null, null);

					SceneManager.LoadScene ("DialogBox", LoadSceneMode.Additive);

				} 

				isAutoLoggingIn = false;

                CloseProfile();

			}

		}

    }

    /// <summary>
    /// With a controller connected, the B button closes the profile, but only while the profile is
    /// open and the exit dialog is not.
    /// </summary>
    void Update() {

        if (Input.GetJoystickNames().Length > 0) {

            if (Input.GetButtonDown("BButton")) {

                if (ExitGameScript.inExit == false && inProfileBool == true) {

                    CloseProfile();

                }

            }

        }

    }

    /// <summary>
    /// Activates the profile root, then picks a screen, except while the spinner is active, when no
    /// screen is chosen here. If logged out with stored credentials, it starts a download with
    /// dialogs enabled. If logged out without them, it shows register/login. If logged in, it shows
    /// the profile screen directly.
    /// </summary>
    public void OpenProfile() {

		inProfileBool = true;

		ProfileGO.SetActive (true);

        if (!loadingSpinner.activeSelf) {
            if (PlayerPrefs.GetInt("AccountState") == 0) {

                if (PlayerPrefs.HasKey("CurrentAccountID") && PlayerPrefs.HasKey("CurrentAccountUsername")) {

                    isAutoLoggingIn = false;

                    InitializeProfile();

                } else {

                    RegisterLoginScreen.SetActive(true);

                }

            } else {

                ProfileScreen.SetActive(true);

            }
        }

    }

	/// <summary>
	/// Clears inProfileBool and hides every profile sub-screen and the spinner. AccountState and
	/// the other PlayerPrefs are left untouched.
	/// </summary>
	public void CloseProfile() {
        
		inProfileBool = false;

		ResendEmailGO.SetActive (false);

		DisclaimerGO.SetActive (false);

		ProfileGO.SetActive (false);

		RegisterLoginScreen.SetActive (false);

		ProfileScreen.SetActive (false);

		LogoutScreen.SetActive (false);

		RegisterScreen.SetActive (false);
		LoginScreen.SetActive (false);
		SetupScreen.SetActive (false);

		loadingSpinner.SetActive (false);

    }

	/// <summary>
	/// Like the three methods below, this only stores the URL and toggles the matching button; it
	/// neither writes PlayerPrefs nor changes the input field.
	/// </summary>
	public void UpdateTwitchLink(string URL) {

		twitchLink = URL;

		if (!(string.IsNullOrEmpty (twitchLink)))
			twitchButton.interactable = true;
		else
			twitchButton.interactable = false;
	}

	public void UpdateYoutubeLink(string URL) {

		youtubeLink = URL;

		if (!(string.IsNullOrEmpty (youtubeLink)))
			youtubeButton.interactable = true;
		else
			youtubeButton.interactable = false;
	}

	public void UpdateTwitterLink(string URL) {

		twitterLink = URL;

		if (!(string.IsNullOrEmpty (twitterLink)))
			twitterButton.interactable = true;
		else
			twitterButton.interactable = false;
	}

	public void UpdateInstagramLink(string URL) {

		instagramLink = URL;

		if (!(string.IsNullOrEmpty (instagramLink)))
			instagramButton.interactable = true;
		else
			instagramButton.interactable = false;
	}

	public void DisableSystemButtons() {

		loadButton.interactable = false;
		saveButton.interactable = false;
		optionsButton.interactable = false;
		logoutButton.interactable = false;

	}

	public void EnableSystemButtons() {

		loadButton.interactable = true;
		saveButton.interactable = true;
		optionsButton.interactable = true;
		logoutButton.interactable = true;

	}

	/// <summary>
	/// Opens the stored link; its button is interactable only while the link is non-empty.
	/// </summary>
	public void GoToTwitchChannel() {

		Application.OpenURL (twitchLink);

	}

	public void GoToYoutubeChannel() {
		
		Application.OpenURL (youtubeLink);

	}

	public void GoToTwitterPage() {
		
		Application.OpenURL (twitterLink);

	}

	public void GoToInstagramPage() {
		
		Application.OpenURL (instagramLink);

	}

	/// <summary>
	/// Clears isLoadingData, so the refresh after upload skips re-applying main-menu customization
	/// when already logged in. It then uploads with ReloadProfile as the callback.
	/// </summary>
	public void SaveAccountInfo() {

		isLoadingData = false;

		loadingSpinner.SetActive (true);

		ProfileScreen.SetActive (false);

		ManagerBehaviour <ServerManager>.Instance.AttemptToUploadAccountInfo (ReloadProfile);

	}

	/// <summary>
	/// Setting isLoadingData makes the success branch of FillInProfileFields merge and re-apply
	/// customization even while AccountState is 1.
	/// </summary>
	public void LoadAccountInfo() {

		isLoadingData = true;

		loadingSpinner.SetActive (true);

		ProfileScreen.SetActive (false);

		InitializeProfile ();

	}

	/// <summary>
	/// Handles the upload result and sets CanMergeLevelData to 1 whatever the code. "0" downloads
	/// the profile again, "1" shows the no-connection dialog, and anything else shows the database
	/// error dialog. Unlike FillInProfileFields, these dialogs ignore isAutoLoggingIn and pass
	/// CloseProfile as the third dialog action.
	/// </summary>
	private void ReloadProfile(string dummy) {

		PlayerPrefs.SetInt ("CanMergeLevelData", 1);

		if (dummy == "0") {

			InitializeProfile ();

		} else if (dummy == "1") {

			ManagerBehaviour <DialogManager>.Instance.SetDecisionFlag (false);
			ManagerBehaviour <DialogManager>.Instance.SetNotification (StatusMessages.NoServerConnectionFunc ());
			ManagerBehaviour <DialogManager>.Instance.SetDialogActions (null, null, CloseProfile);

			SceneManager.LoadScene ("DialogBox", LoadSceneMode.Additive);

		} else {

			ManagerBehaviour <DialogManager>.Instance.SetDecisionFlag (false);
			ManagerBehaviour <DialogManager>.Instance.SetNotification (StatusMessages.MySQLErrorFunc ());
			ManagerBehaviour <DialogManager>.Instance.SetDialogActions (null, null, CloseProfile);

			SceneManager.LoadScene ("DialogBox", LoadSceneMode.Additive);

		}

	}
}
