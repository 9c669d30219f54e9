/*
 * Pause menu for a running level: Update maps gamepad and Escape input onto the same public
 * handlers the on-screen buttons call, and Start syncs the toggle icons with saved PlayerPrefs
 * values. Two groups of static level flags decide which toggle applies: the first group and
 * downloaded levels use the progress-bar switch, and the second group uses auto-start. Toggles
 * write PlayerPrefs at once, and progressBarBtn also sets a flag that Unpause later reads to
 * update a built-in level's bar. Every exit path restores time scale and audio, then either
 * destroys this menu object or loads another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseDashScript : MonoBehaviour {


/// <summary>
/// Gamepad button hints, which Start shows only when a joystick is connected.
/// </summary>
public GameObject A, B, X, Y, X2, EveryplayButton, LandscapeButton;
public Button orientationButton;
public Image images;
public Sprite portraitSprite, landscapeSprite;
/// <summary>
/// True while the portrait sprite is shown; a saved "orientation" of 1 makes it false.
/// </summary>
bool orientationBool;
public Image progressBarImage;
public GameObject PROGRESSBARgameObject;
/// <summary>
/// Mirrors the "showprogressbar" preference, with 1 meaning true.
/// </summary>
bool progressBool;
public Sprite yesSprite, noSprite;
public GameObject ProgressBar;
/// <summary>
/// Set by progressBarBtn so that Unpause knows the bar's visibility changed during this pause.
/// </summary>
bool pressedProgressBool;
public Image autoStartImage;
/// <summary>
/// Mirrors the "autostart" preference, but Start loads it only when a second-group level flag is
/// set.
/// </summary>
bool autoStartBool;
bool pressedAutoStartBool;


	public GameObject levelProfileBackButton;

	/// <summary>
	/// Set in Start from whether the scene named PlayerLevel is loaded; it chooses between the
	/// downloaded-level progress bar and the built-in one.
	/// </summary>
	private bool playingDownloadedLevel;
	public GameObject EveryplayGO, RecordGO;

	/// <summary>
	/// Fetched in Start only for downloaded levels, so it stays null on built-in levels;
	/// progressBarBtn checks for that before using it.
	/// </summary>
	DownloadedLevelProgressBarScript downloadedLevelProgressBar;
	public Image images3;
	public Sprite eON, eOFF;
	void Update() {
	
		
		// Escape leads to the main menu only while DashPlayer.playBool is false.
		if( Input.GetKeyDown("escape"))
		{
			if(DashPlayer.playBool == false)
			{
				MainMenu();
			}
		}
		// Every gamepad button below is read only while at least one joystick name is reported.
		if (Input.GetJoystickNames().Length > 0) 
		{
		if (Input.GetButtonDown("StartButton"))
		{
			Unpause();
		}
			
		if (Input.GetButtonDown("RightBumper"))
		{
			MainMenu();
		}
			
		if (Input.GetButtonDown("LeftBumper"))
		{
			// Practice from the pad is offered only when a first-group level flag is set.
			if(Level1Script.Level1Bool == true || Level2Script.Level2Bool == true || Level3Script.Level3Bool == true || 
			   Level4Script.Level4Bool == true || Level5Script.Level5Bool == true || Level6Script.Level6Bool == true ||Level11Script.Level11Bool == true ||
			   Level12Script.Level12Bool == true || Level13Script.Level13Bool == true || Level14Script.Level14Bool == true || 
			   Level16Script.Level16Bool == true || Level17Script.Level17Bool == true || Level19Script.Level19Bool == true || Level20Script.Level20Bool == true)
			{
				Practice();
			}
		}
				
		if (Input.GetButtonDown("YButton"))
		{
			ReplayLevel();
		}

		
		// X is read in two blocks: the first group or a downloaded level toggles the progress bar,
		// and the second group, checked next, toggles auto-start.
		if (Input.GetButtonDown("XButton"))
		{
			if( Level1Script.Level1Bool == true || Level2Script.Level2Bool == true || Level3Script.Level3Bool == true || 
			    Level4Script.Level4Bool == true || Level5Script.Level5Bool == true || Level6Script.Level6Bool == true ||Level11Script.Level11Bool == true ||
			    Level12Script.Level12Bool == true || Level13Script.Level13Bool == true || Level14Script.Level14Bool == true || 
			    Level16Script.Level16Bool == true || Level17Script.Level17Bool == true || Level19Script.Level19Bool == true || Level20Script.Level20Bool == true
			    || playingDownloadedLevel)
			{
				progressBarBtn();
			}
		}


		if (Input.GetButtonDown("XButton"))
		{
			if(Level7Script.Level7Bool == true || Level8Script.Level8Bool == true || Level9Script.Level9Bool == true || Level10Script.Level10Bool == true || Level15Script.Level15Bool == true || Level18Script.Level18Bool == true)
			{
				autoStartBtn();
			}
		}
			

		}
	}    
	void Start () 
	{
		// Recording controls start hidden.
		RecordGO.SetActive (false);
		EveryplayGO.SetActive (false);
		playingDownloadedLevel = SceneManager.GetSceneByName("PlayerLevel").isLoaded;



			if (!playingDownloadedLevel)
			{
				// On built-in levels with no second-group flag set, the icon follows the saved
				// value, and a missing key reads as 0 and so as off. With a second-group flag set,
				// neither branch runs, progressBool keeps its default false and the sprite is left
				// as assigned.
				if (PlayerPrefs.GetInt("showprogressbar")== 0)
				{
					if (Level7Script.Level7Bool != true && Level8Script.Level8Bool != true && Level9Script.Level9Bool != true && Level10Script.Level10Bool != true && Level15Script.Level15Bool != true && Level18Script.Level18Bool != true)
					{
						progressBool = false;
						progressBarImage.sprite = noSprite;
					}
				}
				else
				{
					if (Level7Script.Level7Bool != true && Level8Script.Level8Bool != true && Level9Script.Level9Bool != true && Level10Script.Level10Bool != true && Level15Script.Level15Bool != true && Level18Script.Level18Bool != true)
					{
						progressBool = true;
						progressBarImage.sprite = yesSprite;
					}
				}
			}
			else
			{
				// Downloaded levels treat only a saved 1 as on and apply that state to the level's
				// own bar straight away.
				progressBool = PlayerPrefs.GetInt("showprogressbar")== 1;
				progressBarImage.sprite = progressBool ? yesSprite : noSprite;
				downloadedLevelProgressBar = ManagerBehaviour<LevelManager>.Instance.GetActiveDownloadedLevel().GetProgressBar();
				downloadedLevelProgressBar.ToggleAppearance(progressBool);

			}

		// The auto-start icon is synced only when a second-group flag is set; otherwise
		// autoStartBool keeps its default false.
		if (PlayerPrefs.GetInt("autostart")== 0)
			
		{
			if (Level7Script.Level7Bool == true ||Level8Script.Level8Bool == true || Level9Script.Level9Bool  == true || Level10Script.Level10Bool == true || Level15Script.Level15Bool == true ||Level18Script.Level18Bool == true)
			{
				autoStartBool = false;
				autoStartImage.sprite = noSprite;
			}
			
			
			
		}
		else
			
		{
			
			if (Level7Script.Level7Bool == true ||Level8Script.Level8Bool == true || Level9Script.Level9Bool  == true || Level10Script.Level10Bool == true || Level15Script.Level15Bool == true ||Level18Script.Level18Bool == true) 
			{
				
				autoStartBool = true;
				autoStartImage.sprite = yesSprite;
				
			}
		}
		
		// Hints for the pad buttons handled in Update.
		if (Input.GetJoystickNames ().Length > 0)
		{
				A.SetActive ( true);
				B.SetActive ( true);
				X.SetActive ( true);
				Y.SetActive ( true);	
				X2.SetActive ( true);
	
		}
		// The Everyplay and landscape buttons always start hidden.
		EveryplayButton.SetActive (false);
		LandscapeButton.SetActive(false);


		// For example, a saved 1 shows the landscape sprite with orientationBool false, so the
		// next orientationBtn press switches to portrait. A 0 or a missing key gives the portrait
		// state.
		if (PlayerPrefs.GetInt("orientation")== 1)
		{
			orientationBool = false;
			images.sprite = landscapeSprite;
		}
		else 
		{
			orientationBool = true;
			images.sprite = portraitSprite;
		
		}

		// The back button is optional in the scene and appears only when the PlayerLevel scene is
		// loaded.
		if (levelProfileBackButton != null)
		{
			levelProfileBackButton.SetActive (SceneManager.GetSceneByName("PlayerLevel").isLoaded);


		}

		
	}

	public void RecordOnOff()
	{
	}

	/// <summary>
	/// Flips auto-start, its icon and the saved "autostart" value, where 1 means on and 0 means
	/// off.
	/// </summary>
	public void autoStartBtn()
	{
		
		if (autoStartBool == true)
		{
			
			pressedAutoStartBool = true;
			autoStartBool = false;
			autoStartImage.sprite = noSprite;
			PlayerPrefs.SetInt("autostart", 0);
			
		}
		
		else if (autoStartBool == false)
		{
			pressedAutoStartBool = true;
			autoStartBool = true;
			autoStartImage.sprite = yesSprite;
			PlayerPrefs.SetInt("autostart", 1);
			
			
		}

		
	}


	/// <summary>
	/// Flips progress-bar visibility and saves it. A downloaded level's bar updates at once, while
	/// a built-in level's bar is updated later by Unpause through pressedProgressBool.
	/// </summary>
	public void progressBarBtn()
	{
		
		if (progressBool == true)
		{
			
			pressedProgressBool = true;
			progressBool = false;
			PlayerPrefs.SetInt("showprogressbar", 0);
			progressBarImage.sprite = noSprite;

			if (playingDownloadedLevel && downloadedLevelProgressBar != null)
			{
				downloadedLevelProgressBar.ToggleAppearance(progressBool);
			}
		}
		
		else if (progressBool == false)
		{
			pressedProgressBool = true;
			progressBool = true;
			PlayerPrefs.SetInt("showprogressbar", 1);
			progressBarImage.sprite = yesSprite;

			if (playingDownloadedLevel && downloadedLevelProgressBar != null)
			{
				downloadedLevelProgressBar.ToggleAppearance(progressBool);
			}
			
		}
	}


	public void ShareEveryplay()	
	{
	}


	/// <summary>
	/// Switches between portrait and landscape-left and saves 0 or 1, so Start restores the
	/// matching icon next time.
	/// </summary>
	public void orientationBtn()
	{
		if (orientationBool == true)
		{

			orientationBool = false;
			images.sprite = landscapeSprite;
			PlayerPrefs.SetInt("orientation", 1);
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
		
		else if (orientationBool == false)
			
		{

			orientationBool = true;
			images.sprite = portraitSprite;
			PlayerPrefs.SetInt("orientation", 0);
			Screen.orientation = ScreenOrientation.Portrait;
			
		}

		
	}

	public void Unpause()
	{



		// ButtonProgress is called only when the progress toggle was used during this pause. It
		// runs on the object tagged MainCanvas: ProgressBarScript on first-group levels, otherwise
		// DownloadedLevelProgressBarScript.
		if (pressedProgressBool == true)
		{
			if (Level1Script.Level1Bool == true || Level2Script.Level2Bool == true || Level3Script.Level3Bool == true || 
			    Level4Script.Level4Bool == true || Level5Script.Level5Bool == true || Level6Script.Level6Bool == true ||Level11Script.Level11Bool == true ||
			    Level12Script.Level12Bool == true || Level13Script.Level13Bool == true || Level14Script.Level14Bool == true || 
			    Level16Script.Level16Bool == true || Level17Script.Level17Bool == true || Level19Script.Level19Bool == true || Level20Script.Level20Bool == true)
			{
				this.ProgressBar = GameObject.FindGameObjectWithTag("MainCanvas");
				this.ProgressBar.GetComponent<ProgressBarScript>().ButtonProgress();
				
				
			}
			else
			{
				this.ProgressBar = GameObject.FindGameObjectWithTag("MainCanvas");
				this.ProgressBar.GetComponent<DownloadedLevelProgressBarScript>().ButtonProgress();

			}
		}



		// Resuming clears the shared pause flag and restores normal time scale.
		EndLevelScript.pauseBool = false;
		Time.timeScale = 1;
		
		// Audio resumes only when the "mute" preference is 0, so a muted player stays silent.
		if(PlayerPrefs.GetInt("mute")== 0)
		{
			AudioListener.pause = false;
		}
		// Removing this menu object ends the pause screen without reloading anything.
		Destroy(gameObject);
		
	}

	public void ReplayLevel()
	{
		// Both secret key flags are cleared before the level restarts.
		DashPlayer.secretKeyBool = false;
		DashPlayer.secretDemonKeyBool = false;
		
		// Replaying from practice leaves practice mode and also zeroes TriesCounter.countLoads.
		if (DashPlayer.inPractice == true)
		{
			TriesCounter.countLoads = 0;
			DashPlayer.inPractice = false;	
		}
		
		
		if(PlayerPrefs.GetInt("mute")== 0)
		{
			AudioListener.pause = false;
		}
		EndLevelScript.pauseBool = false;
		// Time scale is restored before reloading, because Unity keeps Time.timeScale across scene
		// loads.
		Time.timeScale = 1;


		// A downloaded level is reset in place and the menu destroyed. A built-in level reloads
		// its own scene by build index, which also discards this menu.
		if (SceneManager.GetSceneByName("PlayerLevel").isLoaded)
		{
			ManagerBehaviour<LevelManager>.Instance.GetActiveDownloadedLevel().ResetLevel();
			Destroy(gameObject);
		}
		else
		{
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		}

		
	}

	/// <summary>
	/// Works like ReplayLevel but enters practice mode and zeroes DashPlayer.deathInt, leaving the
	/// key flags and countLoads unchanged.
	/// </summary>
	public void Practice()
	{
		if (DashPlayer.inPractice == false)
		{
			DashPlayer.inPractice = true;	
		}
		if(PlayerPrefs.GetInt("mute")== 0)
		{
			AudioListener.pause = false;
		}
		DashPlayer.deathInt = 0;
		EndLevelScript.pauseBool = false;
		Time.timeScale = 1;


		if (SceneManager.GetSceneByName("PlayerLevel").isLoaded)
		{
			ManagerBehaviour<LevelManager>.Instance.GetActiveDownloadedLevel().ResetLevel();
			Destroy(gameObject);
		}
		else
		{
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		}
		
	}
	
	public void MainMenu()
	{
		// Static fields outlive scene loads, so counters, the timer and level flags are cleared
		// here before leaving.
		DashPlayer.deathInt = 0;
		DashPlayer.secretKeyBool = false;
		DashPlayer.secretDemonKeyBool = false;
		TimerScript.setTimer = false;
		TimerScript.timer = 0;
		TriesCounter.countLoads = 0;
		if (DashPlayer.inPractice == true)
		{
			DashPlayer.inPractice = false;
		}
		
		// Clears all twenty LevelNScript flags, so none of this script's level-group conditions
		// hold after returning.
		if (Level1Script.Level1Bool == true)
		{
			Level1Script.Level1Bool = false;
		}
		if (Level2Script.Level2Bool == true)
		{
			Level2Script.Level2Bool = false;
		}
		if (Level3Script.Level3Bool == true)
		{
			Level3Script.Level3Bool = false;
		}
		if (Level4Script.Level4Bool == true)
		{
			Level4Script.Level4Bool = false;
		}
		if (Level5Script.Level5Bool == true)
		{
			Level5Script.Level5Bool = false;
		}
		if (Level6Script.Level6Bool == true)
		{
			Level6Script.Level6Bool = false;
		}
		if (Level7Script.Level7Bool == true)
		{
			Level7Script.Level7Bool = false;
		}
		if (Level8Script.Level8Bool == true)
		{
			Level8Script.Level8Bool = false;
		}
		if (Level9Script.Level9Bool == true)
		{
			Level9Script.Level9Bool = false;
		}
		if (Level10Script.Level10Bool == true)
		{
			Level10Script.Level10Bool = false;
		}
		
		if (Level11Script.Level11Bool == true)
		{
			Level11Script.Level11Bool = false;
		}
		if (Level12Script.Level12Bool == true)
		{
			Level12Script.Level12Bool = false;
		}
		if (Level13Script.Level13Bool == true)
		{
			Level13Script.Level13Bool = false;
		}
		if (Level14Script.Level14Bool == true)
		{
			Level14Script.Level14Bool = false;
		}
		if (Level15Script.Level15Bool == true)
		{
			Level15Script.Level15Bool = false;
		}
		if (Level16Script.Level16Bool == true)
		{
			Level16Script.Level16Bool = false;
		}
		if (Level17Script.Level17Bool == true)
		{
			Level17Script.Level17Bool = false;
		}
		if (Level18Script.Level18Bool == true)
		{
			Level18Script.Level18Bool = false;
		}
		if (Level19Script.Level19Bool == true)
		{
			Level19Script.Level19Bool = false;
		}
		if (Level20Script.Level20Bool == true)
		{
			Level20Script.Level20Bool = false;
		}

		if(PlayerPrefs.GetInt("mute")== 0)
		{
			AudioListener.pause = false;
		}
		EndLevelScript.pauseBool = false;
		Time.timeScale = 1;

		// Clears the profile-return flags and the active downloaded-level data so that leaving the
		// level starts from a fresh state.
		ManagerBehaviour<GameManager>.Instance.SetLevelProfileReturnFlag(false);

		ManagerBehaviour<GameManager>.Instance.SetProfileFromRDCanvasFlag(false);
		ManagerBehaviour<GameManager>.Instance.SetProfileFromSearchCanvasFlag(false);
		ManagerBehaviour<GameManager>.Instance.SetProfileFromFeaturedCanvasFlag(false);

		ManagerBehaviour<GameManager>.Instance.SetProfileFromUserLevelsFlag(false);
		ManagerBehaviour<GameManager>.Instance.SetProfileFromSearchedUsersFlag(false);

		ManagerBehaviour<LevelManager>.Instance.SetPlayingOtherUserLevelFlag(false);
		ManagerBehaviour<LevelManager>.Instance.SetActiveDownloadedLevelData(null);
		ManagerBehaviour<LevelManager>.Instance.SetActiveOtherDownloadedLevelData(null);

		// Build index 1 is loaded both here and by BackToProfileButton, which differs by setting
		// the level-profile return flag to true.
		SceneManager.LoadScene(1);
	
	}

	/// <summary>
	/// Does the same static reset as MainMenu, but keeps LevelManager's downloaded-level data and
	/// sets the level-profile return flag instead of clearing it.
	/// </summary>
	public void BackToProfileButton()
	{
		DashPlayer.deathInt = 0;
		DashPlayer.secretKeyBool = false;
		DashPlayer.secretDemonKeyBool = false;
		TimerScript.setTimer = false;
		TimerScript.timer = 0;
		TriesCounter.countLoads = 0;
		if (DashPlayer.inPractice == true)
		{
			DashPlayer.inPractice = false;
		}
		
		if (Level1Script.Level1Bool == true)
		{
			Level1Script.Level1Bool = false;
		}
		if (Level2Script.Level2Bool == true)
		{
			Level2Script.Level2Bool = false;
		}
		if (Level3Script.Level3Bool == true)
		{
			Level3Script.Level3Bool = false;
		}
		if (Level4Script.Level4Bool == true)
		{
			Level4Script.Level4Bool = false;
		}
		if (Level5Script.Level5Bool == true)
		{
			Level5Script.Level5Bool = false;
		}
		if (Level6Script.Level6Bool == true)
		{
			Level6Script.Level6Bool = false;
		}
		if (Level7Script.Level7Bool == true)
		{
			Level7Script.Level7Bool = false;
		}
		if (Level8Script.Level8Bool == true)
		{
			Level8Script.Level8Bool = false;
		}
		if (Level9Script.Level9Bool == true)
		{
			Level9Script.Level9Bool = false;
		}
		if (Level10Script.Level10Bool == true)
		{
			Level10Script.Level10Bool = false;
		}
		
		if (Level11Script.Level11Bool == true)
		{
			Level11Script.Level11Bool = false;
		}
		if (Level12Script.Level12Bool == true)
		{
			Level12Script.Level12Bool = false;
		}
		if (Level13Script.Level13Bool == true)
		{
			Level13Script.Level13Bool = false;
		}
		if (Level14Script.Level14Bool == true)
		{
			Level14Script.Level14Bool = false;
		}
		if (Level15Script.Level15Bool == true)
		{
			Level15Script.Level15Bool = false;
		}
		if (Level16Script.Level16Bool == true)
		{
			Level16Script.Level16Bool = false;
		}
		if (Level17Script.Level17Bool == true)
		{
			Level17Script.Level17Bool = false;
		}
		if (Level18Script.Level18Bool == true)
		{
			Level18Script.Level18Bool = false;
		}
		if (Level19Script.Level19Bool == true)
		{
			Level19Script.Level19Bool = false;
		}
		if (Level20Script.Level20Bool == true)
		{
			Level20Script.Level20Bool = false;
		}
		
		if(PlayerPrefs.GetInt("mute")== 0)
		{
			AudioListener.pause = false;
		}
		EndLevelScript.pauseBool = false;
		Time.timeScale = 1;

		ManagerBehaviour<GameManager>.Instance.SetLevelProfileReturnFlag(true);
		SceneManager.LoadScene(1);
	}
	
	
}
