/*
 * Runs the end-of-level results screen. Start reads the static per-level flags to find which level
 * just ended, shows either the normal or the practice panel, and starts two coroutines for that
 * level. The first goes through five award checks (complete, attempt, practice, secret, demon
 * secret), spawning unlock prefabs and writing PlayerPrefs keys. The second follows the same
 * two-second rhythm 0.1 seconds later and reports a Steam achievement for each unlock key it finds
 * set. UI buttons, or gamepad buttons polled in Update, restart the level, return to the menu,
 * move on to the next level, or open a social page that grants a one-time unlock, and all shared
 * state lives in other scripts' static fields and in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// MonoBehaviour for the results scene. Every public field below is an Inspector reference, and
/// none is checked for null before use, so each one that the chosen level's path touches must be
/// assigned in the scene.
/// </summary>
public class DashLevelCompleteScript : MonoBehaviour {

	/// <summary>
	/// Text labels that Start enlarges to font size 60 when the saved orientation setting is 1.
	/// </summary>
	public Text text1, text2;
	/// <summary>
	/// Controller button hints. Start turns them on only when at least one joystick name is
	/// reported. The code never turns them off here, so they rely on starting inactive in the
	/// scene.
	/// </summary>
	public GameObject LB, RB, X, Y;
	public GameObject EveryplayButton;
	/// <summary>
	/// One Animation per award row. EndLevelNEnum plays each with its default clip when that award
	/// is shown. In landscape, Start also plays the named clips "landscapeKey" on the secret row
	/// and "landscapeKey2" on the demon secret row.
	/// </summary>
	public Animation LevelCompleteAnim, LevelAttemptAnim, LevelPracticeAnim, LevelSecretAnim, LevelDemonSecretAnim;

	/// <summary>
	/// Five tier sprites, chosen per level by the coroutines. Levels 1 and 2 use 01, 3 and 4 use
	/// 02, 5, 6 and 16 use 03, 11, 14 and 19 use 04, and 12, 13, 17 and 20 use 05. The secret and
	/// demon secret rows always get their own fixed sprites instead.
	/// </summary>
	public Sprite LevelCompleteSprite01, LevelCompleteSprite02, LevelCompleteSprite03, LevelCompleteSprite04, LevelCompleteSprite05, LevelSecretSprite, LevelDemonSecretSprite;

	/// <summary>
	/// Award row images. Their sprite is replaced only when the matching award key in PlayerPrefs
	/// equals 1, so rows that were not earned keep whatever sprite the scene assigned.
	/// </summary>
	public Image LevelCompleteImage, LevelAttemptImage, LevelPracticeImage, LevelSecretImage, LevelDemonSecretImage;

	/// <summary>
	/// Must carry a PlayAudioDash component. Every award and social reward calls GetComponent on it
	/// at the moment of playing, rather than caching the component.
	/// </summary>
	public GameObject AUDIOgameObject;
	/// <summary>
	/// Parent for every unlock prefab spawned here. The spawn position is kept as a local offset
	/// under this object, so moving it moves every popup.
	/// </summary>
	public GameObject LEVELCOMPLETEgameObject;

	/// <summary>
	/// Mutually exclusive result panels. Start activates exactly one of them, based on
	/// DashPlayer.inPractice.
	/// </summary>
	public GameObject LevelComplete, PracticeComplete;

	public GameObject everyplayGameObject;

	/// <summary>
	/// "Next level" control. Start activates it only for levels whose flag appears in its list.
	/// </summary>
	public GameObject NextLevelGO;

	/// <summary>
	/// Polls gamepad shortcuts every frame, but only while Unity reports at least one joystick
	/// name. Each mapping calls the same public method that the matching UI button would call, so
	/// keyboard and mouse players reach the same code through the UI.
	/// </summary>
	void Update()
	{
		if (Input.GetJoystickNames ().Length > 0) 
		{
			// The left bumper goes to FacebookButton, which opens a page and may also grant the
			// one-time Unlock74 reward.
			if (Input.GetButtonDown ("LeftBumper"))
			{
				FacebookButton();
			}

			// The X button goes to ShareTwitter, which grants Unlock28 the first time.
			if (Input.GetButtonDown("XButton"))
			{
				ShareTwitter();
			}

			// The Y button reloads the current scene through RestartButton.
			if (Input.GetButtonDown("YButton"))
			{
				RestartButton();
			}

			// The B button leaves for build index 1 through MenuButton, clearing all level flags
			// on the way.
			if (Input.GetButtonDown("BButton"))
			{
				MenuButton();
			}
		}
	}

	/// <summary>
	/// Configures the screen once for the level that just ended. The static LevelNScript flags are
	/// the only input that says which level that was, so they must be set before this scene loads.
	/// NextLevel and the level scripts hold that responsibility.
	/// </summary>
	void Start ()
	{
		// Shows the next-level control for levels 1 to 6, 11 to 14, 16, 17 and 19. Level 20 is
		// absent from this list, and NextLevel has no branch that starts from it, so this code
		// never offers a next level after it.
		if (Level1Script.Level1Bool || Level2Script.Level2Bool || Level3Script.Level3Bool || Level4Script.Level4Bool || Level5Script.Level5Bool || Level6Script.Level6Bool || Level11Script.Level11Bool || Level12Script.Level12Bool || Level13Script.Level13Bool || Level14Script.Level14Bool || Level16Script.Level16Bool || Level17Script.Level17Bool || Level19Script.Level19Bool)
		{
			NextLevelGO.SetActive(true);
		}

		// A stored orientation of 1 switches the text and the two key rows to their landscape
		// setup. Any other value, including the default 0 for a missing key, leaves the scene's
		// layout untouched.
		if (PlayerPrefs.GetInt ("orientation") == 1)
		{
			text1.fontSize = 60;
			text2.fontSize = 60;
			LevelDemonSecretAnim.Play ("landscapeKey2");
			LevelSecretAnim.Play ("landscapeKey");
		}

		// The hint objects are enabled only when a controller is present at the moment the scene
		// starts. A controller plugged in later gets working shortcuts in Update but no hints.
		if (Input.GetJoystickNames().Length > 0) 
		{
			LB.SetActive(true);
			RB.SetActive(true);
			X.SetActive(true);
			Y.SetActive(true);
		}
		// The recording share button is switched off here before the "recordgame" setting is read,
		// so it starts hidden whatever that setting holds.
		EveryplayButton.SetActive (false);
		if (PlayerPrefs.GetInt ("recordgame") == 0)
		{
			EveryplayButton.SetActive(false);
		}


		// One results coroutine per level flag. The checks are independent ifs, not an else chain.
		// If two flags were ever true together, both coroutines would run at once and would drive
		// the same animations, images and sounds.
		if (Level1Script.Level1Bool)
		{
			StartCoroutine(EndLevel1Enum());
		}
		if (Level2Script.Level2Bool)
		{
			StartCoroutine (EndLevel2Enum ());
		}
		if (Level3Script.Level3Bool)
		{
			StartCoroutine (EndLevel3Enum ());
		}
		if (Level4Script.Level4Bool)
		{
			StartCoroutine (EndLevel4Enum ());
		}
		if (Level5Script.Level5Bool)
		{
			StartCoroutine (EndLevel5Enum ());
		}
		if (Level6Script.Level6Bool)
		{
			StartCoroutine (EndLevel6Enum ());
		}
		if (Level11Script.Level11Bool)
		{
			StartCoroutine (EndLevel11Enum ());
		}
		if (Level12Script.Level12Bool)
		{
			StartCoroutine (EndLevel12Enum ());
		}
		if (Level13Script.Level13Bool)
		{
			StartCoroutine (EndLevel13Enum ());
		}
		if (Level14Script.Level14Bool)
		{
			StartCoroutine (EndLevel14Enum ());
		}
		if (Level16Script.Level16Bool)
		{
			StartCoroutine (EndLevel16Enum ());
		}
		if (Level17Script.Level17Bool)
		{
			StartCoroutine (EndLevel17Enum ());
		}
		if (Level19Script.Level19Bool)
		{
			StartCoroutine (EndLevel19Enum ());
		}
		if (Level20Script.Level20Bool)
		{
			StartCoroutine (EndLevel20Enum ());
		}

		// DashPlayer.inPractice decides only which panel appears here. Inside the coroutines it
		// also blocks the XP bonus, but it does not stop the award checks, since those read
		// PlayerPrefs.
		if (DashPlayer.inPractice)
		{
			PracticeComplete.SetActive (true);
		}
		else
		{
			LevelComplete.SetActive (true);
		}
	}

	/// <summary>
	/// Advances to the level after the current one. It clears the current flag, sets the next flag,
	/// turns the timer flag on, leaves practice and editor mode, and loads the next scene by build
	/// index. The branches run from level 19 down to level 1 on purpose. Each branch sets the flag
	/// of a higher level, whose check has already been passed, so one call fires at most one
	/// branch. In ascending order, finishing level 1 would set Level2Bool and the level 2 branch
	/// would then run in the same call.
	/// </summary>
	public void NextLevel ()
	{
		// From level 19 the next scene is build index 27. This is the only branch that does not
		// load the index just above the one its neighbour loads.
		if (Level19Script.Level19Bool)
		{
			// setTimer is set to true on every advance, while MenuButton sets it to false.
			// TimerScript reads this flag.
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level19Script.Level19Bool = false;
			Level20Script.Level20Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			// Attempt and death counters start again at zero, so the next level's statistics do
			// not carry over from this one.
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (27);
		}

		// From level 18 this goes to build index 21 and sets Level19Bool. The level 19 check above
		// has already run, so it cannot fire in this call.
		if (Level18Script.Level18Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level18Script.Level18Bool = false;
			Level19Script.Level19Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (21);
		}

		// From level 17 this goes to build index 20.
		if (Level17Script.Level17Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level17Script.Level17Bool = false;
			Level18Script.Level18Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (20);
		}

		// From level 16 this goes to build index 19.
		if (Level16Script.Level16Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level16Script.Level16Bool = false;
			Level17Script.Level17Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (19);
		}

		// From level 15 this goes to build index 18. Unlike the branches around it, this one
		// leaves TriesCounter.countLoads and DashPlayer.deathInt unchanged.
		if (Level15Script.Level15Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level15Script.Level15Bool = false;
			Level16Script.Level16Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			SceneManager.LoadScene (18);
		}

		// From level 14 this goes to build index 17, with the counters reset.
		if (Level14Script.Level14Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level14Script.Level14Bool = false;
			Level15Script.Level15Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (17);
		}

		// From level 13 this goes to build index 16.
		if (Level13Script.Level13Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level13Script.Level13Bool = false;
			Level14Script.Level14Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (16);
		}

		// From level 12 this goes to build index 15.
		if (Level12Script.Level12Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level12Script.Level12Bool = false;
			Level13Script.Level13Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (15);
		}

		// From level 11 this goes to build index 14.
		if (Level11Script.Level11Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level11Script.Level11Bool = false;
			Level12Script.Level12Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (14);
		}

		// From level 10 this goes to build index 13. The branches for levels 10, 9, 8 and 7 do not
		// reset the try and death counters.
		if (Level10Script.Level10Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level10Script.Level10Bool = false;
			Level11Script.Level11Bool = true;

			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}

			SceneManager.LoadScene (13);
		}

		// From level 9 this goes to build index 12.
		if (Level9Script.Level9Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level9Script.Level9Bool = false;
			Level10Script.Level10Bool = true;

			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}

			SceneManager.LoadScene (12);
		}

		// From level 8 this goes to build index 11.
		if (Level8Script.Level8Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level8Script.Level8Bool = false;
			Level9Script.Level9Bool = true;

			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}

			SceneManager.LoadScene (11);
		}

		// From level 7 this goes to build index 10.
		if (Level7Script.Level7Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level7Script.Level7Bool = false;
			Level8Script.Level8Bool = true;

			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}

			SceneManager.LoadScene (10);
		}

		// From level 6 this goes to build index 9, and Level7Bool is set. Start has no check for
		// level 7, so level 7's results are not handled by this script's Start.
		if (Level6Script.Level6Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level6Script.Level6Bool = false;
			Level7Script.Level7Bool = true;

			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}

			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (9);
		}

		// From level 5 this goes to build index 8.
		if (Level5Script.Level5Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level5Script.Level5Bool = false;
			Level6Script.Level6Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (8);
		}

		// From level 4 this goes to build index 7.
		if (Level4Script.Level4Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level4Script.Level4Bool = false;
			Level5Script.Level5Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (7);
		}

		// From level 3 this goes to build index 6.
		if (Level3Script.Level3Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level3Script.Level3Bool = false;
			Level4Script.Level4Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (6);
		}

		// From level 2 this goes to build index 5.
		if (Level2Script.Level2Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level2Script.Level2Bool = false;
			Level3Script.Level3Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (5);
		}

		// Level 1 is checked last, so the Level2Bool it sets is not seen by the level 2 branch
		// above. Finishing level 1 therefore loads only build index 4.
		if (Level1Script.Level1Bool)
		{
			TimerScript.setTimer = true;
			DashPlayer.inPractice = false;
			Level1Script.Level1Bool = false;
			Level2Script.Level2Bool = true;
			
			if (DashPlayer.isEditorPiece)
			{
				DashPlayer.isEditorPiece = false;
			}
			
			TriesCounter.countLoads = 0;
			DashPlayer.deathInt = 0;
			SceneManager.LoadScene (4);
		}
	}

	public void ShareEveryplay ()
	{

	}

	/// <summary>
	/// Opens the social page at once. If Unlock74 has never been granted, it also starts a reward
	/// coroutine that runs 0.2 seconds later. The flag is read here but written only when the
	/// coroutine finishes.
	/// </summary>
	public void FacebookButton ()
	{
		if (PlayerPrefs.GetInt ("Unlock74") == 0) {
			StartCoroutine (facebookLevelEnum ());
		}
		Application.OpenURL ("https://www.facebook.com/examplegamepage");
	}

	/// <summary>
	/// One-time reward for the Facebook button. After a short delay it plays the power-up sound and
	/// spawns the Unlock74 prefab under the results panel. It then marks the unlock, adds two to
	/// the character count, and records a Steam achievement.
	/// </summary>
	private IEnumerator facebookLevelEnum ()
	{
		yield return new WaitForSeconds (0.2f);
		AUDIOgameObject.GetComponent<PlayAudioDash>().PlayPowerUp ();
		GameObject prefab = Resources.Load ("Unlocks/Unlock74") as GameObject;
		// Instantiate places the prefab at this position in world space. SetParent with
		// worldPositionStays false then keeps the same numbers as the local position, so the popup
		// sits at (0, 1.1, -3.9) relative to LEVELCOMPLETEgameObject.
		GameObject instance = Instantiate (prefab, new Vector3 (0, 1.1f, -3.9f), transform.rotation) as GameObject;
		instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
		PlayerPrefs.SetInt ("Unlock74", 1);
		// This reward raises CharactersUnlocked by 2, while every other unlock in this class
		// raises it by 1. For example, a count of 10 becomes 12.
		PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 2);
		// SetAchievement changes only Steam's local copy of the stats. StoreStats then asks Steam
		// to save it, so both calls are needed for the achievement to persist.
		Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_9");
		Steamworks.SteamUserStats.StoreStats ();
	}

	/// <summary>
	/// Same pattern as FacebookButton, but the one-time reward is Unlock28, granted through
	/// tweetLevelEnum.
	/// </summary>
	public void ShareTwitter ()
	{
		if (PlayerPrefs.GetInt ("Unlock28") == 0) {
			StartCoroutine (tweetLevelEnum ());
		}
		Application.OpenURL ("https://www.twitter.com/examplestudio");
	}

	/// <summary>
	/// Reports level 1's achievements in step with EndLevel1Enum, which starts in the same frame.
	/// EndLevel1Enum handles award k no later than 2k seconds, because it waits two seconds only
	/// after an award it shows. This coroutine reads the matching key at 2k + 0.1 seconds. For
	/// example, Unlock6 is written at 2 s and read at 2.1 s, and Unlock7 is written at 2 s or 4 s
	/// and read at 4.1 s. Under normal frame timing, each key is set before it is checked. Keys
	/// earned in earlier sessions also pass the check, so their achievements are reported again.
	/// </summary>
	private IEnumerator AchievementsLevel1 ()
	{
		yield return new WaitForSeconds (2.1f);
		// The keys are checked in the order complete, attempt, practice, secret, demon secret,
		// matching the order in which EndLevel1Enum writes Unlock6, 7, 5, 8 and 63. Changing
		// either order would break the timing pairing.
		if (PlayerPrefs.GetInt ("Unlock6") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_21");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock7") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_22");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock5") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_20");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock8") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_23");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock63") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_24");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 2's achievement reporter, on the same 2.1 s then 2.0 s schedule. It reads Unlock10,
	/// 11, 9, 12 and 64 in the order that EndLevel2Enum writes them.
	/// </summary>
	private IEnumerator AchievementsLevel2 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock10") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_26");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock11") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_27");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock9") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_25");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock12") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_28");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock64") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_29");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 3's reporter. It reads Unlock14, 15, 13, 16 and 65, paired with EndLevel3Enum's five
	/// award blocks.
	/// </summary>
	private IEnumerator AchievementsLevel3 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock14") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_31");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock15") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_0");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock13") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_30");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock16") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_1");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock65") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_2");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 4's reporter. It reads Unlock18, 19, 17, 20 and 66 in EndLevel4Enum's order.
	/// </summary>
	private IEnumerator AchievementsLevel4 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock18") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_4");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock19") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_5");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock17") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_3");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock20") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_6");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock66") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_7");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 5's reporter. It reads Unlock22, 23, 21, 24 and 67 in EndLevel5Enum's order.
	/// </summary>
	private IEnumerator AchievementsLevel5 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock22") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_9");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock23") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_10");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock21") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_8");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock24") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_11");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock67") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_12");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 6's reporter. It reads Unlock30, 31, 29, 32 and 68 in EndLevel6Enum's order.
	/// </summary>
	private IEnumerator AchievementsLevel6 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock30") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_14");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock31") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_15");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock29") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_13");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock32") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_16");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock68") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_2_17");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 11's reporter. It reads Unlock60, 61, 59, 62 and 73 in EndLevel11Enum's order.
	/// </summary>
	private IEnumerator AchievementsLevel11 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock60") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_7");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock61") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_8");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock59") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_6");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock62") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_9");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock73") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_10");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 12's reporter. It reads Unlock80, 81, 79, 82 and 83. Here the practice key, 79, is the
	/// lowest number, yet it is still read third to follow the award order.
	/// </summary>
	private IEnumerator AchievementsLevel12 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock80") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_12");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock81") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_13");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock79") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_11");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock82") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_14");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock83") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_15");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 13's reporter. It reads Unlock85, 86, 84, 87 and 88 in EndLevel13Enum's order.
	/// </summary>
	private IEnumerator AchievementsLevel13 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock85") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_17");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock86") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_18");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock84") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_16");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock87") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_19");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock88") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_20");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 14's reporter. It reads Unlock90, 91, 89, 92 and 93 in EndLevel14Enum's order.
	/// </summary>
	private IEnumerator AchievementsLevel14 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock90") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_22");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock91") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_23");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock89") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_21");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock92") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_24");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock93") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_25");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}
	
	/// <summary>
	/// Level 16's reporter. It reads Unlock102, 103, 101, 104 and 105 in EndLevel16Enum's order.
	/// </summary>
	private IEnumerator AchievementsLevel16 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock102") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_0");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock103") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_1");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock101") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_3_31");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock104") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_2");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock105") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_3");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}
	
	/// <summary>
	/// Level 17's reporter. It reads Unlock107, 108, 106, 109 and 110 in EndLevel17Enum's order.
	/// </summary>
	private IEnumerator AchievementsLevel17 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock107") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_5");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock108") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_6");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock106") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_4");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock109") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_7");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock110") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_8");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 19's reporter. It reads Unlock122, 123, 121, 124 and 125 in EndLevel19Enum's order.
	/// </summary>
	private IEnumerator AchievementsLevel19 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock122") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_20");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock123") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_21");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock121") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_19");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock124") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_22");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock125") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_23");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Level 20's reporter. It reads Unlock202, 203, 201, 204 and 205 in EndLevel20Enum's order.
	/// </summary>
	private IEnumerator AchievementsLevel20 ()
	{
		yield return new WaitForSeconds (2.1f);
		if (PlayerPrefs.GetInt ("Unlock202") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_25");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock203") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_26");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock201") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_24");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock204") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_27");
			Steamworks.SteamUserStats.StoreStats ();
		}
		yield return new WaitForSeconds (2.0f);
		if (PlayerPrefs.GetInt ("Unlock205") == 1)
		{
			Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_4_28");
			Steamworks.SteamUserStats.StoreStats ();
		}
	}

	/// <summary>
	/// Results sequence for level 1. It starts the achievement reporter, waits two seconds, and
	/// adds a one-time XP bonus for a run not played in practice. It then walks the five award keys
	/// in a fixed order. For each award earned, it plays a sound and an animation, sets the row's
	/// sprite, grants the linked unlock if that unlock is new, and pauses two seconds before the
	/// next row. The other EndLevelNEnum coroutines follow this same layout with their own keys,
	/// sprites and XP amounts.
	/// </summary>
	private IEnumerator EndLevel1Enum ()
	{
		// Started by name, so it runs alongside this coroutine instead of being awaited. The
		// string form also lets Unity's StopCoroutine stop it by name.
		StartCoroutine ("AchievementsLevel1");
		yield return new WaitForSeconds (2);

		// The bonus is paid once per save. Level1Level is still 0 only until the first run
		// completed outside practice. For example, with Level at 10, that run makes it 12 and sets
		// Level1Level to 1, and later runs add nothing. A practice run leaves both keys unchanged,
		// so the bonus stays available.
		if (PlayerPrefs.GetInt ("Level1Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt("Level",PlayerPrefs.GetInt("Level") + 2);
				PlayerPrefs.SetInt ("Level1Level", 1);
			}
		}

		// Award keys such as Level1Complete are read, never written, in this class, so they must
		// already be 1 before this scene runs. The code here only displays awards and grants their
		// unlocks.
		if (PlayerPrefs.GetInt ("Level1Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite01;
			// The Unlock key doubles as a "granted" flag. Reading 0, then incrementing
			// CharactersUnlocked and finally writing 1, makes the count rise only once per unlock
			// across all sessions. An award earned again shows its row but spawns nothing.
			if (PlayerPrefs.GetInt ("Unlock6") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock6") as GameObject;
				// Resources.Load returns null if nothing exists at this path, and Instantiate then
				// throws, ending the coroutine before the flag is written. The zero position
				// becomes a zero local offset once SetParent keeps local values.
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock6", 1);
			}
			// The two-second pause applies only after an award that was shown, so unearned rows
			// are skipped at once. This is what keeps each write ahead of the matching read in
			// AchievementsLevel1.
			yield return new WaitForSeconds (2);
		}

		// The attempt row reuses the tier sprite and the award sound. Its linked unlock is
		// Unlock7.
		if (PlayerPrefs.GetInt ("Level1Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite01;
			if (PlayerPrefs.GetInt ("Unlock7") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock7") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock7", 1);
			}
			yield return new WaitForSeconds (2);
		}
		// The practice row also uses tier sprite 01 and grants Unlock5.
		if (PlayerPrefs.GetInt ("Level1Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite01;
			if (PlayerPrefs.GetInt ("Unlock5") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock5") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock5", 1);
			}
			yield return new WaitForSeconds (2);
		}
		// The secret rows switch to the coin sound and the fixed LevelSecretSprite instead of a
		// tier sprite. In landscape, Start has already played this Animation's "landscapeKey"
		// clip, and this Play() then runs the default clip.
		if (PlayerPrefs.GetInt ("Level1Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock8") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock8") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock8", 1);
			}
			yield return new WaitForSeconds (2);
		}

		// The demon secret row uses its own Animation and sprite, and grants Unlock63. It is the
		// last row, so its trailing wait only delays the end of the coroutine.
		if (PlayerPrefs.GetInt ("Level1DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock63") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock63") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock63", 1);
			}
			yield return new WaitForSeconds (2);
		}

	}


	/// <summary>
	/// Level 2's results sequence, laid out like EndLevel1Enum. It uses tier sprite 01 and unlock
	/// keys 10 (complete), 11 (attempt), 9 (practice), 12 (secret) and 64 (demon secret).
	/// </summary>
	private IEnumerator EndLevel2Enum ()
	{
		StartCoroutine ("AchievementsLevel2");
		yield return new WaitForSeconds (2);
		
		// The first non-practice run adds 2 to Level, for example 12 becomes 14. The marker is
		// written as 2 rather than 1, but the check only compares with 0, so it blocks the bonus
		// all the same.
		if (PlayerPrefs.GetInt ("Level2Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 2);
				PlayerPrefs.SetInt ("Level2Level", 2);
			}
		}
		
		// Complete row for level 2. It grants Unlock10 the first time Level2Complete is seen as 1.
		if (PlayerPrefs.GetInt ("Level2Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite01;
			if (PlayerPrefs.GetInt ("Unlock10") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock10") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock10", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level2Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite01;
			if (PlayerPrefs.GetInt ("Unlock11") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock11") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock11", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level2Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite01;
			if (PlayerPrefs.GetInt ("Unlock9") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock9") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock9", 1);
			}
			yield return new WaitForSeconds (2);
		}
		// Secret row for level 2. It plays the coin sound and grants Unlock12.
		if (PlayerPrefs.GetInt ("Level2Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock12") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock12") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock12", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level2DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock64") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock64") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock64", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
	}

	/// <summary>
	/// Level 3's results sequence. It uses tier sprite 02 and unlock keys 14, 15, 13, 16 and 65 for
	/// the five rows in order.
	/// </summary>
	private IEnumerator EndLevel3Enum ()
	{
		StartCoroutine ("AchievementsLevel3");
		yield return new WaitForSeconds (2);
		
		// The first non-practice run adds 4 to Level, for example 14 becomes 18, and sets
		// Level3Level so that later runs skip this block.
		if (PlayerPrefs.GetInt ("Level3Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 4);
				PlayerPrefs.SetInt ("Level3Level", 1);
			}
		}
		
		// Complete row for level 3. The sprite switches to tier 02, and Unlock14 is granted if it
		// is new.
		if (PlayerPrefs.GetInt ("Level3Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite02;
			if (PlayerPrefs.GetInt ("Unlock14") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock14") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock14", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level3Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite02;
			if (PlayerPrefs.GetInt ("Unlock15") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock15") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock15", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level3Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite02;
			if (PlayerPrefs.GetInt ("Unlock13") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock13") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock13", 1);
			}
			yield return new WaitForSeconds (2);
		}
		// Secret row for level 3. It uses the coin sound and grants Unlock16.
		if (PlayerPrefs.GetInt ("Level3Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock16") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock16") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock16", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level3DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock65") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock65") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock65", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
	}

	
	/// <summary>
	/// Level 4's results sequence. It shares tier sprite 02 with level 3 and uses unlock keys 18,
	/// 19, 17, 20 and 66.
	/// </summary>
	private IEnumerator EndLevel4Enum ()
	{
		StartCoroutine ("AchievementsLevel4");
		yield return new WaitForSeconds (2);
		
		// The first non-practice run adds 4 to Level, the same amount as level 3.
		if (PlayerPrefs.GetInt ("Level4Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 4);
				PlayerPrefs.SetInt ("Level4Level", 1);
			}
		}
		
		// Complete row for level 4. It grants Unlock18 the first time it is seen.
		if (PlayerPrefs.GetInt ("Level4Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite02;
			if (PlayerPrefs.GetInt ("Unlock18") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock18") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock18", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level4Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite02;
			if (PlayerPrefs.GetInt ("Unlock19") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock19") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock19", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level4Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite02;
			if (PlayerPrefs.GetInt ("Unlock17") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock17") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock17", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level4Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock20") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock20") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock20", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		// Demon secret row for level 4. It grants Unlock66, the key that AchievementsLevel4 reads
		// last, about 10.1 seconds after the start.
		if (PlayerPrefs.GetInt ("Level4DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock66") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock66") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock66", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
	}

	/// <summary>
	/// Level 5's results sequence. It uses tier sprite 03 and unlock keys 22, 23, 21, 24 and 67.
	/// </summary>
	private IEnumerator EndLevel5Enum ()
	{
		StartCoroutine ("AchievementsLevel5");
		yield return new WaitForSeconds (2);
		
		// The first non-practice run adds 6 to Level, for example 18 becomes 24.
		if (PlayerPrefs.GetInt ("Level5Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 6);
				PlayerPrefs.SetInt ("Level5Level", 1);
			}
		}
		
		// Complete row for level 5. It grants Unlock22 if the key still reads 0.
		if (PlayerPrefs.GetInt ("Level5Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite03;
			if (PlayerPrefs.GetInt ("Unlock22") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock22") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock22", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level5Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite03;
			if (PlayerPrefs.GetInt ("Unlock23") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock23") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock23", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level5Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite03;
			if (PlayerPrefs.GetInt ("Unlock21") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock21") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock21", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level5Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock24") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock24") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock24", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		// Demon secret row for level 5. It grants Unlock67.
		if (PlayerPrefs.GetInt ("Level5DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock67") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock67") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock67", 1);
}
			yield return new WaitForSeconds (2);
		}
		
	}

	/// <summary>
	/// Level 6's results sequence. It uses tier sprite 03 and unlock keys 30, 31, 29, 32 and 68.
	/// </summary>
	private IEnumerator EndLevel6Enum ()
	{
		StartCoroutine ("AchievementsLevel6");
		yield return new WaitForSeconds (2);
		
		// The first non-practice run adds 6 to Level, the same amount as level 5.
		if (PlayerPrefs.GetInt ("Level6Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 6);
				PlayerPrefs.SetInt ("Level6Level", 1);
			}
		}
		
		// Complete row for level 6. It grants Unlock30 the first time it is seen.
		if (PlayerPrefs.GetInt ("Level6Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite03;
			if (PlayerPrefs.GetInt ("Unlock30") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock30") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock30", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level6Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite03;
			if (PlayerPrefs.GetInt ("Unlock31") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock31") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock31", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level6Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite03;
			if (PlayerPrefs.GetInt ("Unlock29") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock29") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock29", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level6Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock32") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock32") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock32", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		// Demon secret row for level 6. It grants Unlock68.
		if (PlayerPrefs.GetInt ("Level6DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock68") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock68") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock68", 1);
			}
			yield return new WaitForSeconds (2);
		}
	}

	/// <summary>
	/// Level 11's results sequence. It uses tier sprite 04 and unlock keys 60, 61, 59, 62 and 73.
	/// </summary>
	private IEnumerator EndLevel11Enum ()
	{
		StartCoroutine ("AchievementsLevel11");
		yield return new WaitForSeconds (2);

		// The first non-practice run adds 8 to Level, for example 24 becomes 32.
		if (PlayerPrefs.GetInt ("Level11Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 8);
				PlayerPrefs.SetInt ("Level11Level", 1);
			}
		}

		// Complete row for level 11. It grants Unlock60 if it is new.
		if (PlayerPrefs.GetInt ("Level11Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite04;
			if (PlayerPrefs.GetInt ("Unlock60") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock60") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock60", 1);
			}
			yield return new WaitForSeconds (2);
		}

		if (PlayerPrefs.GetInt ("Level11Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite04;
			if (PlayerPrefs.GetInt ("Unlock61") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock61") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock61", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level11Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite04;
			if (PlayerPrefs.GetInt ("Unlock59") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock59") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock59", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level11Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock62") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock62") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock62", 1);
			}
			yield return new WaitForSeconds (2);
		}

		// Demon secret row for level 11. It grants Unlock73.
		if (PlayerPrefs.GetInt ("Level11DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock73") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock73") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock73", 1);
			}
			yield return new WaitForSeconds (2);
		}

	}

	/// <summary>
	/// Level 12's results sequence. It uses tier sprite 05 and unlock keys 80, 81, 79, 82 and 83.
	/// </summary>
	private IEnumerator EndLevel12Enum ()
	{
		StartCoroutine ("AchievementsLevel12");
		yield return new WaitForSeconds (2);
		
		// The first non-practice run adds 12 to Level, for example 32 becomes 44.
		if (PlayerPrefs.GetInt ("Level12Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 12);
				PlayerPrefs.SetInt ("Level12Level", 1);
			}
		}
		
		// Complete row for level 12. It grants Unlock80 if it is new.
		if (PlayerPrefs.GetInt ("Level12Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock80") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock80") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock80", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level12Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock81") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock81") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock81", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level12Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock79") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock79") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock79", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level12Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock82") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock82") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock82", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		// Demon secret row for level 12. It grants Unlock83.
		if (PlayerPrefs.GetInt ("Level12DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock83") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock83") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock83", 1);
			}
			yield return new WaitForSeconds (2);
		}
	}

	
	/// <summary>
	/// Level 13's results sequence. It uses tier sprite 05 and unlock keys 85, 86, 84, 87 and 88.
	/// </summary>
	private IEnumerator EndLevel13Enum ()
	{
		StartCoroutine ("AchievementsLevel13");
		yield return new WaitForSeconds (2);
		
		// The first non-practice run adds 12 to Level, the same amount as level 12.
		if (PlayerPrefs.GetInt ("Level13Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 12);
				PlayerPrefs.SetInt ("Level13Level", 1);
			}
		}
		
		// Complete row for level 13. It grants Unlock85 the first time it is seen.
		if (PlayerPrefs.GetInt ("Level13Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock85") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock85") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock85", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level13Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock86") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock86") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock86", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level13Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock84") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock84") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock84", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level13Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock87") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock87") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock87", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		// Demon secret row for level 13. It grants Unlock88.
		if (PlayerPrefs.GetInt ("Level13DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock88") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock88") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock88", 1);
			}
			yield return new WaitForSeconds (2);
		}
	}

	/// <summary>
	/// Level 14's results sequence. It uses tier sprite 04 and unlock keys 90, 91, 89, 92 and 93.
	/// </summary>
	private IEnumerator EndLevel14Enum ()
	{
		StartCoroutine ("AchievementsLevel14");
		yield return new WaitForSeconds (2);

		// The first non-practice run adds 8 to Level, the same as level 11 and less than levels 12
		// and 13.
		if (PlayerPrefs.GetInt ("Level14Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 8);
				PlayerPrefs.SetInt ("Level14Level", 1);
			}
		}

		// Complete row for level 14. It grants Unlock90 if it is new.
		if (PlayerPrefs.GetInt ("Level14Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite04;
			if (PlayerPrefs.GetInt ("Unlock90") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock90") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock90", 1);
			}
			yield return new WaitForSeconds (2);
		}

		if (PlayerPrefs.GetInt ("Level14Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite04;
			if (PlayerPrefs.GetInt ("Unlock91") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock91") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock91", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level14Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite04;
			if (PlayerPrefs.GetInt ("Unlock89") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock89") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock89", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level14Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock92") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock92") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock92", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		// Demon secret row for level 14. It grants Unlock93.
		if (PlayerPrefs.GetInt ("Level14DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock93") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock93") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock93", 1);
			}
			yield return new WaitForSeconds (2);
		}
	}
	
	/// <summary>
	/// Level 16's results sequence. It uses tier sprite 03 and unlock keys 102, 103, 101, 104 and
	/// 105.
	/// </summary>
	private IEnumerator EndLevel16Enum ()
	{
		StartCoroutine ("AchievementsLevel16");
		yield return new WaitForSeconds (2);
		
		// The first non-practice run adds 6 to Level.
		if (PlayerPrefs.GetInt ("Level16Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 6);
				PlayerPrefs.SetInt ("Level16Level", 1);
			}
		}
		
		// Complete row for level 16. It grants Unlock102 the first time it is seen.
		if (PlayerPrefs.GetInt ("Level16Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite03;
			if (PlayerPrefs.GetInt ("Unlock102") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock102") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock102", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level16Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite03;
			if (PlayerPrefs.GetInt ("Unlock103") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock103") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock103", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level16Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite03;
			if (PlayerPrefs.GetInt ("Unlock101") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock101") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock101", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level16Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock104") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock104") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock104", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		// Demon secret row for level 16. It grants Unlock105.
		if (PlayerPrefs.GetInt ("Level16DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock105") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock105") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock105", 1);
			}
			yield return new WaitForSeconds (2);
		}
	}

	/// <summary>
	/// Level 17's results sequence. It uses tier sprite 05 and unlock keys 107, 108, 106, 109 and
	/// 110.
	/// </summary>
	private IEnumerator EndLevel17Enum ()
	{
		StartCoroutine ("AchievementsLevel17");
		yield return new WaitForSeconds (2);
		
		// The first non-practice run adds 15 to Level, for example 44 becomes 59.
		if (PlayerPrefs.GetInt ("Level17Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 15);
				PlayerPrefs.SetInt ("Level17Level", 1);
			}
		}
		
		// Complete row for level 17. It grants Unlock107 if it is new.
		if (PlayerPrefs.GetInt ("Level17Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock107") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock107") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock107", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level17Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock108") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock108") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock108", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level17Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock106") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock106") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock106", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level17Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock109") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock109") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock109", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		// Demon secret row for level 17. It grants Unlock110.
		if (PlayerPrefs.GetInt ("Level17DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock110") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock110") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock110", 1);
			}
			yield return new WaitForSeconds (2);
		}
	}

	/// <summary>
	/// Level 19's results sequence. It uses tier sprite 04 and unlock keys 122, 123, 121, 124 and
	/// 125.
	/// </summary>
	private IEnumerator EndLevel19Enum ()
	{
		StartCoroutine ("AchievementsLevel19");
		yield return new WaitForSeconds (2);

		// The first non-practice run adds 8 to Level.
		if (PlayerPrefs.GetInt ("Level19Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 8);
				PlayerPrefs.SetInt ("Level19Level", 1);
			}
		}

		// Complete row for level 19. It grants Unlock122 if it is new.
		if (PlayerPrefs.GetInt ("Level19Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite04;
			if (PlayerPrefs.GetInt ("Unlock122") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock122") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock122", 1);
			}
			yield return new WaitForSeconds (2);
		}

		if (PlayerPrefs.GetInt ("Level19Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite04;
			if (PlayerPrefs.GetInt ("Unlock123") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock123") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock123", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level19Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite04;
			if (PlayerPrefs.GetInt ("Unlock121") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock121") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock121", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level19Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock124") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock124") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock124", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		// Demon secret row for level 19. It grants Unlock125.
		if (PlayerPrefs.GetInt ("Level19DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock125") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock125") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock125", 1);
			}
			yield return new WaitForSeconds (2);
		}
	}
	/// <summary>
	/// Level 20's results sequence. It uses tier sprite 05 and unlock keys 202, 203, 201, 204 and
	/// 205.
	/// </summary>
	private IEnumerator EndLevel20Enum ()
	{
		StartCoroutine ("AchievementsLevel20");
		yield return new WaitForSeconds (2);
		
		// The first non-practice run adds 20 to Level, the largest bonus in this class. For
		// example, 59 becomes 79.
		if (PlayerPrefs.GetInt ("Level20Level") == 0)
		{
			if (DashPlayer.inPractice == false) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 20);
				PlayerPrefs.SetInt ("Level20Level", 1);
			}
		}
		
		// Complete row for level 20. It grants Unlock202 the first time it is seen.
		if (PlayerPrefs.GetInt ("Level20Complete") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelCompleteAnim.Play ();
			LevelCompleteImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock202") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock202") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock202", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		if (PlayerPrefs.GetInt ("Level20Attempt") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelAttemptAnim.Play ();
			LevelAttemptImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock203") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock203") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock203", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level20Practice") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound ();
			LevelPracticeAnim.Play ();
			LevelPracticeImage.sprite = LevelCompleteSprite05;
			if (PlayerPrefs.GetInt ("Unlock201") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock201") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock201", 1);
			}
			yield return new WaitForSeconds (2);
		}
		if (PlayerPrefs.GetInt ("Level20Secret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelSecretAnim.Play ();
			LevelSecretImage.sprite = LevelSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock204") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock204") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock204", 1);
			}
			yield return new WaitForSeconds (2);
		}
		
		// Demon secret row for level 20. It grants Unlock205, the key AchievementsLevel20 checks
		// last.
		if (PlayerPrefs.GetInt ("Level20DemonSecret") == 1) {
			AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound ();
			LevelDemonSecretAnim.Play ();
			LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
			if (PlayerPrefs.GetInt ("Unlock205") == 0) {
				PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
				GameObject prefab = Resources.Load ("Unlocks/Unlock205") as GameObject;
				GameObject instance = Instantiate (prefab, new Vector3 (0, 0, 0), transform.rotation) as GameObject;
				instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
				PlayerPrefs.SetInt ("Unlock205", 1);
			}
			yield return new WaitForSeconds (2);
		}
	}

	/// <summary>
	/// Returns to build index 1 after resetting run state. It stops and zeroes the timer, clears
	/// death, practice and key flags, and clears each level flag that Start checks. Flags for
	/// levels 7 to 10, 15 and 18, which only NextLevel sets, are left as they are.
	/// </summary>
	public void MenuButton ()
	{
		// The timer is stopped and zeroed here, whereas NextLevel only sets setTimer and leaves
		// the timer value alone.
		TimerScript.setTimer = false;
		TimerScript.timer = 0;
		DashPlayer.deathInt = 0;
		DashPlayer.secretDemonKeyBool = false;
		DashPlayer.inPractice = false;
		DashPlayer.secretKeyBool = false;

		// Each if only guards a write of false. The result is the same as assigning false
		// directly, since a flag that is already false stays false.
		if (Level1Script.Level1Bool)
		{
			Level1Script.Level1Bool = false;
		}
		if (Level2Script.Level2Bool)
		{
			Level2Script.Level2Bool = false;
		}
		if (Level3Script.Level3Bool)
		{
			Level3Script.Level3Bool = false;
		}
		if (Level4Script.Level4Bool)
		{
			Level4Script.Level4Bool = false;
		}
		if (Level5Script.Level5Bool)
		{
			Level5Script.Level5Bool = false;
		}
		if (Level6Script.Level6Bool)
		{
			Level6Script.Level6Bool = false;
		}
		if (Level11Script.Level11Bool)
		{
			Level11Script.Level11Bool = false;
		}
		if (Level12Script.Level12Bool)
		{
			Level12Script.Level12Bool = false;
		}
		if (Level13Script.Level13Bool)
		{
			Level13Script.Level13Bool = false;
		}
		if (Level14Script.Level14Bool)
		{
			Level14Script.Level14Bool = false;
		}
		if (Level16Script.Level16Bool)
		{
			Level16Script.Level16Bool = false;
		}
		if (Level17Script.Level17Bool)
		{
			Level17Script.Level17Bool = false;
		}
		if (Level19Script.Level19Bool)
		{
			Level19Script.Level19Bool = false;
		}
		if (Level20Script.Level20Bool)
		{
			Level20Script.Level20Bool = false;
		}
		// The try counter is reset before the scene change so the menu does not inherit the
		// finished level's load count.
		TriesCounter.countLoads = 0;
		SceneManager.LoadScene(1);
	}

	/// <summary>
	/// Replays the current scene. Practice mode, the death and load counters, and both key flags
	/// are cleared, but the level flags are kept, so the replay still counts as the same level.
	/// </summary>
	public void RestartButton ()
	{
		if (DashPlayer.inPractice)
		{
			DashPlayer.inPractice = false;
		}
		DashPlayer.deathInt = 0;
		TriesCounter.countLoads = 0;
		if (DashPlayer.secretKeyBool)
		{
			DashPlayer.secretKeyBool = false;
		}
		if (DashPlayer.secretDemonKeyBool)
		{
			DashPlayer.secretDemonKeyBool = false;
		}
		// This reloads the active scene's own build index, which is the results scene if this
		// object lives there. Which level then runs depends on how that scene reacts to the level
		// flags left set.
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
	}

	/// <summary>
	/// One-time reward for the Twitter button, with the same delay, sound and placement as
	/// facebookLevelEnum. It grants Unlock28, adds only 1 to CharactersUnlocked (for example 12
	/// becomes 13), and reports its own Steam achievement.
	/// </summary>
	private IEnumerator tweetLevelEnum ()
	{
		yield return new WaitForSeconds (0.2f);
		AUDIOgameObject.GetComponent<PlayAudioDash>().PlayPowerUp ();
		GameObject prefab = Resources.Load ("Unlocks/Unlock28") as GameObject;
		GameObject instance = Instantiate (prefab, new Vector3 (0, 1.1f, -3.9f), transform.rotation) as GameObject;
		instance.transform.SetParent (LEVELCOMPLETEgameObject.transform, false);
		PlayerPrefs.SetInt ("Unlock28", 1);
		PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked") + 1);
		Steamworks.SteamUserStats.SetAchievement ("NEW_ACHIEVEMENT_1_8");
		Steamworks.SteamUserStats.StoreStats ();
	}
}
