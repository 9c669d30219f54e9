/*
 * Drives the options menu. Button handlers toggle mute, volume, AR, detail level and a config
 * flag, store each choice in PlayerPrefs and swap the matching sprite. Start restores the shown
 * state from those keys, and Update forwards gamepad buttons to the same handlers when a joystick
 * is connected. Opening a sub-panel sets backBool, which BackButton reads to decide between
 * returning to the main panel and leaving the menu. Leaving saves the volume and the chosen
 * resolution, destroys the options canvas and instantiates a main canvas prefab that matches the
 * stored orientation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Steamworks;
using UnityEngine.SceneManagement;

public class OptionsScript : MonoBehaviour {

	public GameObject X;
	public GameObject Y;
	public GameObject A;
	public GameObject B;
	public GameObject LeftBumper;
	public GameObject RightBumper;
	public GameObject StartButton;
	/// <summary>
	/// At most one of these is true, set by the screenNNfunc picker handlers. Leaving the menu
	/// applies the matching resolution; if none was picked, the resolution is left as it is.
	/// </summary>
	private bool screen01bool;
	private bool screen02bool;
	private bool screen03bool;
	private bool screen04bool;
	private bool screen05bool;
	private bool screen06bool;
	private bool screen07bool;
	private bool screen08bool;
	private bool screen09bool;
	private bool configBool;

	public GameObject everyplayGameObject;
	public GameObject configGO;
	public GameObject screenResGameObject;
	/// <summary>
	/// True while a sub-panel is open, so BackButton can tell a return to the main panel from
	/// leaving the options menu.
	/// </summary>
	private bool backBool;
	/// <summary>
	/// Volume step from 0 to 4, shown as -2 to +2. It is static, so it keeps its value across
	/// instances of this menu, and Start reloads it from the SetVolume key.
	/// </summary>
	public static int volumeInt = 0;
	public GameObject SCREENRESgameObject;
	public GameObject SONGSgameObject;
	public GameObject SPECIALTHANKSgameObject;
	public GameObject MAINgameObject;

	public AudioSource audioSource;
	public GameObject MAINCANVASgameObject;

	public Sprite portraitSprite;
	public Sprite landscapeSprite;
	public Button orientationButton;



	public GameObject AreYouSure;
	public GameObject ReallySure;

	public GameObject updateachievementsGO;



	public Image images;
	public Sprite audioON;
	public Sprite audioOFF;
	public Button audioButton;
	private bool soundOn;

	public Image images2;
	public Sprite eON;
	public Sprite eOFF;
	public Button everyplayButton;

	public Image images3;
	public Text volumeDisplayText;

	/// <summary>
	/// Guards the one-time lookup of the tagged music object in the two volume handlers.
	/// </summary>
	private bool playOnceBool;
	public GameObject mainMusicGO;


	private bool arBool;

	public Sprite checkmark;
	public Sprite Xmark;
	public Image ARrenderer;

	/// <summary>
	/// Set once OnEnable has found the AR background image. mainMenuButton and BackButton clear it
	/// so the lookup runs again the next time the menu is enabled.
	/// </summary>
	private bool firstGo;
	public MeshRenderer planeAR;
	public Image backgroundAR;
	public GameObject planeARGO;
	public GameObject backgroundARGO;

	public Image lowHighImg;
	public Sprite lowSprite01;
	public Sprite highSprite01;
	public Text txt;

	/// <summary>
	/// Pausing AudioListener silences all audio, and the mute key lets Start show the matching icon
	/// next time.
	/// </summary>
	public void audioBtn() {
		if (soundOn) {
			soundOn = false;
			images2.sprite = audioOFF;
			PlayerPrefs.SetInt ("mute", 1);
			AudioListener.pause = true;
		} else {
			soundOn = true;
			images2.sprite = audioON;
			AudioListener.pause = false;
			PlayerPrefs.SetInt ("mute", 0);
		}
	}

	public void RightButtonVolume() {
		
		// The music object is found on the first press and cached in mainMusicGO for later
		// presses.
		if (!playOnceBool) {
			playOnceBool = true;
			
			mainMusicGO = GameObject.FindGameObjectWithTag ("MainMusic");
		}

		// Steps up only below 4. At 4 the press still calls ChangeVolume with the unchanged value.
		if (volumeInt >= 0 && volumeInt < 4) {
			volumeInt++;
			
			
			// -2 -1  0 +1 +2
			// 0  1  2  3  4 
			// 4  3  0  1  2
			
			if (volumeInt == 0) {
				volumeDisplayText.text = "-2";
			}
			if (volumeInt == 1) {
				volumeDisplayText.text = "-1";
			}
			if (volumeInt == 2) {
				volumeDisplayText.text = "0";
			}
			if (volumeInt == 3) {
				volumeDisplayText.text = "+1";
			}
			if (volumeInt == 4) {
				volumeDisplayText.text = "+2";
			}
			
		}
		mainMusicGO.GetComponent<MusicOff> ().ChangeVolume();
		
		Debug.Log (volumeInt);
	}

	public void LeftButtonVolume() {

		if (!playOnceBool) {
			playOnceBool = true;
			
			mainMusicGO = GameObject.FindGameObjectWithTag ("MainMusic");
		}
		
		
		// Steps down only above 0. At 0 nothing changes, but ChangeVolume still runs.
		if (volumeInt > 0 && volumeInt <= 4) {
			volumeInt--;
			
			
			// -2 -1  0 +1 +2
			// 4  3  0  1  2
			
			if (volumeInt == 0) {
				volumeDisplayText.text = "-2";
			}
			if (volumeInt == 1) {
				volumeDisplayText.text = "-1";
			}
			if (volumeInt == 2) {
				volumeDisplayText.text = "0";
			}
			if (volumeInt == 3) {
				volumeDisplayText.text = "+1";
			}
			if (volumeInt == 4) {
				volumeDisplayText.text = "+2";
			}
			
		}
		mainMusicGO.GetComponent<MusicOff> ().ChangeVolume();
		Debug.Log (volumeInt);
	}

	/// <summary>
	/// The AR key decides the toggle direction, with 1 meaning on. Turning on shows the plane and
	/// hides the flat background before starting AR. Turning off stops AR first and then hides the
	/// plane. InitOptions resets the key to 0 at each launch.
	/// </summary>
	public void ARMode () {
		if (PlayerPrefs.GetInt("AR") == 1) {
			ARrenderer.sprite = Xmark;
			PlayerPrefs.SetInt("AR", 0);
			planeAR.GetComponent<ARScript>().StopAR();
			planeAR.enabled = false;
			backgroundAR.enabled = true;
		} else {
			ARrenderer.sprite = checkmark;
			PlayerPrefs.SetInt("AR", 1);
			planeAR.enabled = true;
			backgroundAR.enabled = false;
			planeAR.GetComponent<ARScript>().PlayAR();
		}
		
	}

	/// <summary>
	/// First of two confirmation prompts. AreYouSureYES opens the second one, and only
	/// ReallySureYES erases data.
	/// </summary>
	public void ResetButton() {
		AreYouSure.SetActive (true);
	}

	
	public void AreYouSureYES() {
		ReallySure.SetActive (true);
	}
	
	public void AreYouSureNO() {
		AreYouSure.SetActive (false);
	}
	
	public void ReallySureYES() {
		AreYouSure.SetActive (false);
		ReallySure.SetActive (false);
		// Erases every saved key, including the first-launch markers, so InitOptions seeds
		// defaults again the next time it runs. The two keys set afterwards give a base unlock
		// count of 4 and landscape orientation.
		PlayerPrefs.DeleteAll ();
		
		
		PlayerPrefs.SetInt("CharactersUnlocked", 4);
		PlayerPrefs.SetInt("orientation", 1);
	}
	
	public void ReallySureNO() {
		AreYouSure.SetActive (false);
		ReallySure.SetActive (false);
	}

	/// <summary>
	/// Each of the nine picker handlers makes its own flag the only true one. Nothing is applied
	/// until mainMenuButton or BackButton runs.
	/// </summary>
	public void screen01func(){
		screen01bool = true;
		screen02bool = false;
		screen03bool = false;
		screen04bool = false;
		screen05bool = false;
		screen06bool = false;
		screen07bool = false;
		screen08bool = false;
		screen09bool = false;
	}
	public void screen02func(){
		screen01bool = false;
		screen02bool = true;
		screen03bool = false;
		screen04bool = false;
		screen05bool = false;
		screen06bool = false;
		screen07bool = false;
		screen08bool = false;
		screen09bool = false;
	}
	public void screen03func(){
		screen01bool = false;
		screen02bool = false;
		screen03bool = true;
		screen04bool = false;
		screen05bool = false;
		screen06bool = false;
		screen07bool = false;
		screen08bool = false;
		screen09bool = false;
	}
	public void screen04func(){
		screen01bool = false;
		screen02bool = false;
		screen03bool = false;
		screen04bool = true;
		screen05bool = false;
		screen06bool = false;
		screen07bool = false;
		screen08bool = false;
		screen09bool = false;
	}
	public void screen05func(){
		screen01bool = false;
		screen02bool = false;
		screen03bool = false;
		screen04bool = false;
		screen05bool = true;
		screen06bool = false;
		screen07bool = false;
		screen08bool = false;
		screen09bool = false;
	}
	public void screen06func(){
		screen01bool = false;
		screen02bool = false;
		screen03bool = false;
		screen04bool = false;
		screen05bool = false;
		screen06bool = true;
		screen07bool = false;
		screen08bool = false;
		screen09bool = false;
	}
	public void screen07func(){
		screen01bool = false;
		screen02bool = false;
		screen03bool = false;
		screen04bool = false;
		screen05bool = false;
		screen06bool = false;
		screen07bool = true;
		screen08bool = false;
		screen09bool = false;
	}
	public void screen08func(){
		screen01bool = false;
		screen02bool = false;
		screen03bool = false;
		screen04bool = false;
		screen05bool = false;
		screen06bool = false;
		screen07bool = false;
		screen08bool = true;
		screen09bool = false;
	}
	public void screen09func(){
		screen01bool = false;
		screen02bool = false;
		screen03bool = false;
		screen04bool = false;
		screen05bool = false;
		screen06bool = false;
		screen07bool = false;
		screen08bool = false;
		screen09bool = true;
	}

	/// <summary>
	/// configBool starts false and is never loaded from prefs. The first press in a session
	/// therefore always stores 0 and shows eOFF, whatever was saved before.
	/// </summary>
	public void configBtn() {
		if (configBool) {
			configBool = false;
			images3.sprite = eON;
			PlayerPrefs.SetInt ("config", 1);
			
		} else {
			configBool = true;
			images3.sprite = eOFF;
			PlayerPrefs.SetInt ("config", 0);
			
		}
	}
	public void EveryplayBtn() {
	}

	// Update is called once per frame
	void Update () {
		// Gamepad shortcuts are polled only while at least one joystick name is reported. Each
		// button maps to the handler of an on-screen button.
		if (Input.GetJoystickNames().Length > 0) {
		
			if ((Input.GetButtonDown("BackButton"))) {
				BackButton();
			}
			if ((Input.GetButtonDown("BButton"))) {
				mainMenuButton();
			}
			
			
			
			if ((Input.GetButtonDown("AButton"))) {
				ScreenResBtn();
			}
			
			if (Input.GetButtonDown("XButton")) {
				audioBtn();
			}
			
			if (Input.GetButtonDown("YButton")) {
				TrophyRoom();
			}
			if (Input.GetButtonDown("LeftBumper")) {
				SongsButton();
			}
			if (Input.GetButtonDown("RightBumper")) {
				SpecialThanksButton();
			}
		}
		
	}
	
	/// <summary>
	/// Looks up the AR background image by tag the first time the menu is enabled after being
	/// opened. ARMode needs backgroundAR to be set.
	/// </summary>
	void OnEnable() {
		
		if (!firstGo) {
			
			backgroundARGO = GameObject.FindGameObjectWithTag("Smelly");
			backgroundAR = backgroundARGO.GetComponent<Image>();
			
			
			firstGo = true;
			
		}
		
	}

	void Start () {

		
		// A lowdetail value of 0 means high detail.
		if (PlayerPrefs.GetInt ("lowdetail") == 0) {
			txt.text = "High\nDetail";
			lowHighImg.sprite = highSprite01;
		} else { 
			txt.text = "Low\nDetail";
			lowHighImg.sprite = lowSprite01;
		}


		// Maps the stored SetVolume code to a volume step. The codes and steps differ: stored 3
		// gives step 1, shown as "-1". A code outside 0 to 4 leaves volumeInt and the text
		// unchanged. mainMenuButton writes the inverse of this table.
		if (PlayerPrefs.GetInt ("SetVolume") == 0) {
			volumeDisplayText.text = "0";
			volumeInt = 2;
		} else if (PlayerPrefs.GetInt ("SetVolume") == 1) {
			volumeDisplayText.text = "+1";
			volumeInt = 3;
		} else if (PlayerPrefs.GetInt ("SetVolume") == 2) {
			volumeDisplayText.text = "+2";
			volumeInt = 4;
		} else if (PlayerPrefs.GetInt ("SetVolume") == 3) {
			volumeDisplayText.text = "-1";
			volumeInt = 1;
		} else if (PlayerPrefs.GetInt ("SetVolume") == 4) {
			volumeDisplayText.text = "-2";
			volumeInt = 0;

		}



		

		updateachievementsGO.SetActive (true);

		screenResGameObject.SetActive (true);


		// Button hint icons appear only if a gamepad is connected when the menu starts.
		if (Input.GetJoystickNames().Length > 0) {
			StartButton.SetActive(true);
			A.SetActive(true);
			B.SetActive(true);
			X.SetActive(true);
			Y.SetActive(true);
			LeftBumper.SetActive(true);
			RightBumper.SetActive(true);
		}
		
		everyplayGameObject.SetActive (false);

		
		
		screenResGameObject.SetActive (true);
		backBool = false;
		
		
		// Only the icon and soundOn are restored here; AudioListener.pause is not touched.
		if (PlayerPrefs.GetInt ("mute") == 1) {
			soundOn = false;
			images2.sprite = audioOFF;
		} else {
			soundOn = true;
			images2.sprite = audioON;
		}
	}

	/// <summary>
	/// Toggles the lowdetail key along with its label and sprite; nothing else changes in this
	/// method.
	/// </summary>
	public void LowHighDetailMode() {
		
		if (PlayerPrefs.GetInt ("lowdetail") == 0) {
			txt.text = "Low\nDetail";
			PlayerPrefs.SetInt ("lowdetail", 1);
			lowHighImg.sprite = lowSprite01;
		} else { 
			txt.text = "High\nDetail";
			PlayerPrefs.SetInt ("lowdetail", 0);
			lowHighImg.sprite = highSprite01;
		}
	}


	/// <summary>
	/// Application.OpenURL passes the page to the platform's browser, and the menu keeps running.
	/// </summary>
	public void DownloadMusic() {
		
		Application.OpenURL("http://www.bandsite.example/songs.html");
		
		
	}

	public void FanArt() {
		
		Application.OpenURL("http://www.bandsite.example/fan-art.html");
		
		
	}
	
	/// <summary>
	/// Because InitOptions.Awake also sets Unlock26 and adds one, this path runs only while the key
	/// is still 0. One such case is after ReallySureYES has cleared all prefs and before
	/// InitOptions runs again.
	/// </summary>
	public void orientationBtn() {
		if (PlayerPrefs.GetInt ("Unlock26") == 0) {
			StartCoroutine(orientationEnum());
		}
	}
	
	
	
	/// <summary>
	/// Loads the scene at build index 2, replacing the current scene.
	/// </summary>
	public void TrophyRoom() {
		SceneManager.LoadScene(2);

	}

	
	/// <summary>
	/// Waits 0.2 s, then plays the sound and spawns the unlock popup under the options canvas.
	/// SetParent with false keeps the popup's local values instead of its world position. It then
	/// records the unlock, adds one to the count, sets the Steam achievement and calls StoreStats
	/// to upload it.
	/// </summary>
	private IEnumerator orientationEnum() {

		yield return new WaitForSeconds (0.2f);
		audioSource.Play ();

		GameObject prefab = Resources.Load ("Unlocks/Unlock26") as GameObject;
		GameObject instance = (GameObject)Instantiate (prefab, new Vector3 (0, 1.1f, -3.9f), transform.rotation);
		instance.transform.SetParent (MAINCANVASgameObject.transform, false);
		
		PlayerPrefs.SetInt ("Unlock26", 1);
		PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
		SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_5");
		SteamUserStats.StoreStats ();
		
		
	}
	
	
	/// <summary>
	/// Leaving the menu saves volume as a SetVolume code (step 0→4, 1→3, 2→0, 3→1, 4→2). It then
	/// swaps the options canvas for a main canvas and applies the chosen resolution.
	/// </summary>
	public void mainMenuButton() {
		firstGo = false;
		
		if (volumeInt == 0) {
			PlayerPrefs.SetInt("SetVolume", 4);
		} else if (volumeInt == 1) {
			PlayerPrefs.SetInt("SetVolume", 3);
		} else if (volumeInt == 2) {
			PlayerPrefs.SetInt("SetVolume", 0);
		} else if (volumeInt == 3) {
			PlayerPrefs.SetInt("SetVolume", 1);
		} else if (volumeInt == 4) {
			PlayerPrefs.SetInt("SetVolume", 2);
		}
	
		
		// Unity defers Destroy to the end of the frame, so the rest of this method still runs.
		Destroy (MAINCANVASgameObject);
		
		// Only the portrait branch sets Screen.orientation; the landscape branch leaves the
		// current orientation as it is.
		if (PlayerPrefs.GetInt("orientation") == 0) {
			GameObject prefab = Resources.Load("maincanvas") as GameObject;
			GameObject instance = (GameObject)Instantiate(prefab, new Vector3(0, 1.1f, -3.9f),  transform.rotation);
			Screen.orientation = ScreenOrientation.Portrait;
		} else {
			GameObject prefab = Resources.Load("mainlandscapecanvas") as GameObject;
			GameObject instance = (GameObject)Instantiate(prefab, new Vector3(0, 1.1f, -3.9f),  transform.rotation);
		}
		
		
		// Index 0 is the only full-screen choice, and indexes 1 to 8 are windowed. The stored
		// ScreenResolution index records which one was chosen.
		if (screen01bool) {
			PlayerPrefs.SetInt("ScreenResolution", 0);
			Screen.SetResolution(1920, 1080, true);
		} else if (screen02bool) {
			PlayerPrefs.SetInt("ScreenResolution", 1);
			Screen.SetResolution(640, 480, false);
		} else if (screen03bool) {
			PlayerPrefs.SetInt("ScreenResolution", 2);
			Screen.SetResolution(800, 600, false);
		} else if (screen04bool) {
			PlayerPrefs.SetInt("ScreenResolution", 3);
			Screen.SetResolution(1024, 768, false);
		} else if (screen05bool) {
			PlayerPrefs.SetInt("ScreenResolution", 4);
			Screen.SetResolution(1280, 720, false);
		} else if (screen06bool) {
			PlayerPrefs.SetInt("ScreenResolution", 5);
			Screen.SetResolution(1280, 960, false);
		} else if (screen07bool) {
			PlayerPrefs.SetInt("ScreenResolution", 6);
			Screen.SetResolution(1360, 768, false);
		} else if (screen08bool) {
			PlayerPrefs.SetInt("ScreenResolution", 7);
			Screen.SetResolution(1440, 900, false);
		} else if (screen09bool) {
			PlayerPrefs.SetInt("ScreenResolution", 8);
			Screen.SetResolution(1600, 900, false);
		}
	}
	
	
	/// <summary>
	/// Each panel handler shows at most one sub-panel (HowToPlayButton shows none of these four)
	/// and sets backBool, so the next Back returns to the main panel instead of leaving.
	/// </summary>
	public void ScreenResBtn() {
		backBool = true;
		MAINgameObject.SetActive(false);
		SONGSgameObject.SetActive(false);
		SPECIALTHANKSgameObject.SetActive(false);
		SCREENRESgameObject.SetActive(true);
	}
	
	public void SongsButton() {
		backBool = true;
		MAINgameObject.SetActive(false);
		SONGSgameObject.SetActive(true);
		SPECIALTHANKSgameObject.SetActive(false);
		SCREENRESgameObject.SetActive(false);
	}
	
	public void SpecialThanksButton() {
		backBool = true;
		MAINgameObject.SetActive(false);
		SONGSgameObject.SetActive(false);
		SPECIALTHANKSgameObject.SetActive(true);
		SCREENRESgameObject.SetActive(false);
	}
	
	public void HowToPlayButton() {
		backBool = true;
		MAINgameObject.SetActive(false);
		SONGSgameObject.SetActive(false);
		SPECIALTHANKSgameObject.SetActive(false);
		SCREENRESgameObject.SetActive(false);
	}
	
	/// <summary>
	/// Applies any picked resolution in both cases. With backBool set, it only clears the flag.
	/// Otherwise it saves volume and swaps the canvas exactly as mainMenuButton does.
	/// </summary>
	public void BackButton() {
		firstGo = false;
		if (screen01bool) {
			PlayerPrefs.SetInt("ScreenResolution", 0);
			Screen.SetResolution(1920, 1080, true);
		} else if (screen02bool) {
			PlayerPrefs.SetInt("ScreenResolution", 1);
			Screen.SetResolution(640, 480, false);
		} else if (screen03bool) {
			PlayerPrefs.SetInt("ScreenResolution", 2);
			Screen.SetResolution(800, 600, false);
		} else if (screen04bool) {
			PlayerPrefs.SetInt("ScreenResolution", 3);
			Screen.SetResolution(1024, 768, false);
		} else if (screen05bool) {
			PlayerPrefs.SetInt("ScreenResolution", 4);
			Screen.SetResolution(1280, 720, false);
		} else if (screen06bool) {
			PlayerPrefs.SetInt("ScreenResolution", 5);
			Screen.SetResolution(1280, 960, false);
		} else if (screen07bool) {
			PlayerPrefs.SetInt("ScreenResolution", 6);
			Screen.SetResolution(1360, 768, false);
		} else if (screen08bool) {
			PlayerPrefs.SetInt("ScreenResolution", 7);
			Screen.SetResolution(1440, 900, false);
		} else if (screen09bool) {
			PlayerPrefs.SetInt("ScreenResolution", 8);
			Screen.SetResolution(1600, 900, false);
		}
		
		if (!backBool) {
			
			if (volumeInt == 0) {
				PlayerPrefs.SetInt("SetVolume", 4);
			} else if (volumeInt == 1) {
				PlayerPrefs.SetInt("SetVolume", 3);
			} else if (volumeInt == 2) {
				PlayerPrefs.SetInt("SetVolume", 0);
			} else if (volumeInt == 3) {
				PlayerPrefs.SetInt("SetVolume", 1);
			} else if (volumeInt == 4) {
				PlayerPrefs.SetInt("SetVolume", 2);
			}
			
			
			Destroy (MAINCANVASgameObject);
			if (PlayerPrefs.GetInt("orientation") == 0) {
				GameObject prefab = Resources.Load("maincanvas") as GameObject;
				GameObject instance = (GameObject)Instantiate(prefab, new Vector3(0, 1.1f, -3.9f),  transform.rotation);
				Screen.orientation = ScreenOrientation.Portrait;
			} else {
				GameObject prefab = Resources.Load("mainlandscapecanvas") as GameObject;
				GameObject instance = (GameObject)Instantiate(prefab, new Vector3(0, 1.1f, -3.9f),  transform.rotation);
			}
		} else {
			backBool = false;
		}
		
		// Runs in both cases, so the main panel is active again even on a canvas that was just
		// scheduled for destruction.
		SONGSgameObject.SetActive(false);
		SPECIALTHANKSgameObject.SetActive(false);
		SCREENRESgameObject.SetActive(false);
		
		MAINgameObject.SetActive(true);
	}

}
