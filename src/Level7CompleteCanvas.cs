/*
 * Drives the end-of-level results screen for levels 7, 8, 9, 10, 15 and 18, and sends the player
 * onward from it. Start reads static per-level flags such as Level7Script.Level7Bool to decide
 * whether to show the next-level button and which EndLevelNEnum coroutine to start. Each EndLevel
 * coroutine starts its AchievementsLevelN partner, which checks the same unlock keys a beat later.
 * It then walks five saved PlayerPrefs results in a fixed order, plays an animation for each one
 * earned and, the first time only, spawns an unlock prefab and saves its key. Button handlers,
 * also reachable from a gamepad through Update, open social pages with one-time rewards, restart,
 * return to the menu, or advance by moving the level flags forward and loading the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour for the results canvas. Start, Update, the handlers and the coroutines use the
/// inspector references directly, so each reference they touch must be assigned in the scene.
/// </summary>
public class Level7CompleteCanvas : MonoBehaviour
{
    /// <summary>
    /// Label whose font size Start sets to 60 when the saved orientation value is 1; otherwise it
    /// keeps its scene size.
    /// </summary>
    public Text text1;
	/// <summary>
	/// Gamepad hint objects. Start activates these four only when at least one joystick name is
	/// reported at load; otherwise they keep whatever active state the scene gives them.
	/// </summary>
	public GameObject LB;
	public GameObject RB;
	public GameObject X;
	public GameObject Y;
    /// <summary>
    /// Start deactivates this button in every case, so it never appears on this screen.
    /// </summary>
    public GameObject EveryplayButton;
    /// <summary>
    /// Five award rows, each an Animation paired with an Image below. Practice shows the wave1
    /// result, Complete shows wave2, Attempt shows wave3, Secret shows the secret and DemonSecret
    /// shows the demon secret. The coroutines reveal them in that order.
    /// </summary>
    public Animation LevelCompleteAnim;
    public Animation LevelAttemptAnim;
    public Animation LevelPracticeAnim;
    public Animation LevelSecretAnim;
    public Animation LevelDemonSecretAnim;
    /// <summary>
    /// The first three rows all receive this sprite when earned; the two secret rows get
    /// LevelSecretSprite and LevelDemonSecretSprite instead.
    /// </summary>
    public Sprite LevelCompleteSprite04;
    public Sprite LevelSecretSprite;
    public Sprite LevelDemonSecretSprite;
    /// <summary>
    /// Images whose sprite is replaced when the matching result is earned; a row not earned keeps
    /// its scene sprite.
    /// </summary>
    public Image LevelCompleteImage;
    public Image LevelAttemptImage;
    public Image LevelPracticeImage;
    public Image LevelSecretImage;
    public Image LevelDemonSecretImage;
    /// <summary>
    /// Must carry a PlayAudioDash component. GetComponent is called again on each use rather than
    /// cached, so the component must still be present when each reward plays.
    /// </summary>
    public GameObject AUDIOgameObject;
    /// <summary>
    /// Parent for every spawned unlock prefab. Prefabs are attached with worldPositionStays false,
    /// so the coordinates they were instantiated at become local offsets under this object.
    /// </summary>
    public GameObject LEVELCOMPLETEgameObject;
    private const string Address = "http://twitter.com/intent/tweet";
    public GameObject everyplayGameObject;
    /// <summary>
    /// Start activates this only for levels 7, 8, 9, 10 and 15, while NextLevel itself can advance
    /// from any level 1 to 19.
    /// </summary>
    public GameObject NextLevelGO;

    public void ShareEveryplay()
    {
    }
    /// <summary>
    /// Opens the social page on every call. While Unlock74 is still 0, it also schedules the
    /// one-time reward; PlayerPrefs returns 0 for a missing key, so a new save counts as not yet
    /// rewarded.
    /// </summary>
    public void FacebookButton()
    {
         if (PlayerPrefs.GetInt("Unlock74") == 0)
         {
             // StartCoroutine runs the body only up to its first wait, so OpenURL below executes
             // in this same frame and the reward follows 0.2 seconds later.
             StartCoroutine(facebookLevelEnum());
         }
        Application.OpenURL("https://www.facebook.com/examplegamepage");
    }
	
    /// <summary>
    /// One-time reward for the Facebook button. It plays the power-up sound, shows the Unlock74
    /// prefab on the results panel and sets the key, so FacebookButton stops scheduling it. It then
    /// credits two characters and sets the matching Steam achievement.
    /// </summary>
    IEnumerator facebookLevelEnum()
    {
        yield return new WaitForSeconds(0.2f);
        AUDIOgameObject.GetComponent<PlayAudioDash>().PlayPowerUp();
        // If the prefab is absent from Resources, Load returns null and Instantiate throws. The
        // coroutine then ends before the key, the counter and the achievement are written.
        GameObject prefab = Resources.Load("Unlocks/Unlock74") as GameObject;
        // Instantiate places the clone at this position with no parent. SetParent with false then
        // keeps those values as the local position, so the prefab sits at offset (0, 1.1, -3.9)
        // from LEVELCOMPLETEgameObject.
        GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation) as GameObject;
        instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
        PlayerPrefs.SetInt("Unlock74", 1);
        // Adds two, unlike every level reward and the tweet reward, which add one each. For
        // example, 12 becomes 14.
        PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 2);
        Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_9");
        // StoreStats follows SetAchievement so the achievement is sent to Steam right away rather
        // than left pending locally.
        Steamworks.SteamUserStats.StoreStats();
    }

    /// <summary>
    /// Polls the gamepad every frame, but only while a joystick is reported and
    /// DashPlayer.joystickFix is set. Each button maps to the handler the on-screen button uses.
    /// GetButtonDown is true only on the frame of the press, so holding a button fires the handler
    /// once.
    /// </summary>
    void Update()
    {
		if (Input.GetJoystickNames().Length > 0)
		{
			if (DashPlayer.joystickFix)
			{
				// Left bumper opens the Facebook page, X the Twitter page, Y restarts and B
				// returns to the menu. No gamepad button here calls NextLevel.
				if (Input.GetButtonDown("LeftBumper"))
				{
					FacebookButton();
				}
				if (Input.GetButtonDown("XButton"))
				{
					ShareTwitter();
				}
				if (Input.GetButtonDown("YButton"))
				{
					RestartButton();
				}
				if (Input.GetButtonDown("BButton"))
				{
					MenuButton();
				}
			}
		}
    }
    /// <summary>
    /// Advances from whichever level flag is set. The branch clears that flag, sets the next
    /// level's flag, turns practice off, arms the timer, clears the editor-piece flag, and loads
    /// the next level's scene by build index. The blocks are not chained with else and run from
    /// level 19 down to 1. Each block sets the flag of a level whose block has already been passed,
    /// so one call moves forward exactly one level.
    /// </summary>
    public void NextLevel()
    {
        // Level 19 loads scene 27. Every lower block follows current level plus three, for example
        // Level18 loads 21 and Level1 loads 4.
        if (Level19Script.Level19Bool)
        {
            TimerScript.setTimer = true;
            DashPlayer.inPractice = false;
            Level19Script.Level19Bool = false;
            Level20Script.Level20Bool = true;
            if (DashPlayer.isEditorPiece)
            {
                DashPlayer.isEditorPiece = false;
            }
            // The next level starts with TriesCounter.countLoads and DashPlayer.deathInt at zero.
            TriesCounter.countLoads = 0;
            DashPlayer.deathInt = 0;
            // LoadScene finishes its load later in the frame, not during this call, so the blocks
            // below still run. This is why the descending order matters: listed upward, Level1
            // setting Level2Bool would also trigger the Level2 block in the same call.
            SceneManager.LoadScene(27);
        }
        // Level 18 leads to level 19 in scene 21, the last block that fits the plus-three pattern.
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
            SceneManager.LoadScene(21);
        }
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
            SceneManager.LoadScene(20);
        }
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
            SceneManager.LoadScene(19);
        }
        // Level 15 leads to level 16 in scene 18.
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
            // This branch does not reset TriesCounter.countLoads or DashPlayer.deathInt. The
            // Level10, Level9, Level8 and Level7 branches also leave both counters unchanged.
            SceneManager.LoadScene(18);
        }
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
            SceneManager.LoadScene(17);
        }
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
            SceneManager.LoadScene(16);
        }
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
            SceneManager.LoadScene(15);
        }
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
            SceneManager.LoadScene(14);
        }
        // Level 10 leads to level 11 in scene 13, again leaving both counters unchanged.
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
            SceneManager.LoadScene(13);
        }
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
            SceneManager.LoadScene(12);
        }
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
            SceneManager.LoadScene(11);
        }
        // Level 7 leads to level 8 in scene 10. Placed after the Level8 block, the Level8Bool it
        // sets here is not acted on until the next call.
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
            SceneManager.LoadScene(10);
        }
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
            SceneManager.LoadScene(9);
        }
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
            SceneManager.LoadScene(8);
        }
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
            SceneManager.LoadScene(7);
        }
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
            SceneManager.LoadScene(6);
        }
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
            SceneManager.LoadScene(5);
        }
        // Worked example: with only Level1Bool true, blocks 19 to 2 are skipped. This block clears
        // Level1Bool, sets Level2Bool and loads scene 4. Nothing follows, so the method returns
        // after one step.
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
            SceneManager.LoadScene(4);
        }
    }
    /// <summary>
    /// Runs once when the canvas loads. It decides whether to show the next-level button, adjusts
    /// the layout for the saved orientation and a connected gamepad, hides the share-recording
    /// button, and starts the reward sequence for the current level.
    /// </summary>
    void Start()
    {
        // An else-if chain: the first set flag among these five activates the button, and later
        // ones are not checked. For level 18 or any other level, the button keeps its scene state.
        if (Level7Script.Level7Bool)
        {
            NextLevelGO.SetActive(true);
        }
        else if (Level8Script.Level8Bool)
        {
            NextLevelGO.SetActive(true);
        }
        else if (Level9Script.Level9Bool)
        {
            NextLevelGO.SetActive(true);
        }
        else if (Level10Script.Level10Bool)
        {
            NextLevelGO.SetActive(true);
        }
        else if (Level15Script.Level15Bool)
        {
            NextLevelGO.SetActive(true);
        }
        // An orientation value of 1 enlarges the label and plays the landscapeKey clips on the two
        // secret rows. Any other value, including a missing key read as 0, keeps the scene
        // defaults.
        if (PlayerPrefs.GetInt("orientation") == 1)
        {
            text1.fontSize = 60;
            LevelDemonSecretAnim.Play("landscapeKey2");
            LevelSecretAnim.Play("landscapeKey");
        }
		// The hints are decided only at load, so a controller connected later shows no hints,
		// though Update still responds to its buttons.
		if (Input.GetJoystickNames().Length > 0)
		{
			LB.SetActive(true);
			RB.SetActive(true);
			X.SetActive(true);
			Y.SetActive(true);
		}
        EveryplayButton.SetActive(false);
        if (PlayerPrefs.GetInt("recordgame") == 0)
        {

            EveryplayButton.SetActive(false);
        }

        // Separate ifs rather than else-if, so each level flag that is set starts its own
        // sequence. Two sequences started together would play on the same shared rows.
        if (Level7Script.Level7Bool)
        {
            StartCoroutine(EndLevel7Enum());
        }
        if (Level8Script.Level8Bool)
        {
            StartCoroutine(EndLevel8Enum());
        }
        if (Level9Script.Level9Bool)
        {
            StartCoroutine(EndLevel9Enum());
        }
        if (Level10Script.Level10Bool)
        {
            StartCoroutine(EndLevel10Enum());
        }
        if (Level15Script.Level15Bool)
        {
            StartCoroutine(EndLevel15Enum());
        }

        // Level 18 gets its reward sequence here, even though the chain above does not activate
        // NextLevelGO for it.
        if (Level18Script.Level18Bool)
        {
            StartCoroutine(EndLevel18Enum());
        }

    }

    /// <summary>
    /// Same shape as FacebookButton but keyed on Unlock28. The page opens on every call, and
    /// tweetLevelEnum grants the reward only while the key is still 0.
    /// </summary>
    public void ShareTwitter()
    {
        if (PlayerPrefs.GetInt("Unlock28") == 0)
        {
            StartCoroutine(tweetLevelEnum());
        }
        Application.OpenURL("https://www.twitter.com/examplemaker");
    }

    /// <summary>
    /// Sets one Steam achievement for each Level 7 reward whose unlock key is 1, in the same order
    /// as EndLevel7Enum. Both coroutines start together. The k-th award there happens no later than
    /// 2k seconds in (earlier when an earlier row was skipped, since skipped rows add no wait). The
    /// k-th check here happens at 2k + 0.1 seconds, so a key newly earned in this run is always
    /// saved before it is read.
    /// </summary>
    IEnumerator AchievementsLevel7()
    {
        // The extra 0.1 seconds puts this first check just after EndLevel7Enum's first possible
        // award at 2 seconds.
        yield return new WaitForSeconds(2.1f);
        // Keys earned in earlier runs still read 1, so their achievements are set again on every
        // visit to this screen.
        if (PlayerPrefs.GetInt("Unlock33") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_18");
            // Each achievement is stored as soon as it is set, so one reached early is sent even
            // if the scene changes before the later checks run.
            Steamworks.SteamUserStats.StoreStats();
        }
        // Each further 2-second wait keeps the checks at 4.1, 6.1, 8.1 and 10.1 seconds, against
        // awards due at most at 4, 6, 8 and 10.
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock34") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_19");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock35") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_20");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock36") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_21");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        // Unlock69 is set by the demon-secret row, the fifth and last step of EndLevel7Enum.
        if (PlayerPrefs.GetInt("Unlock69") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_22");
            Steamworks.SteamUserStats.StoreStats();
        }
    }

    /// <summary>
    /// Level 8 counterpart of AchievementsLevel7. It reads Unlock37 to Unlock40 and then Unlock70,
    /// on the same 2.1-then-2-second timing tied to EndLevel8Enum.
    /// </summary>
    IEnumerator AchievementsLevel8()
    {
        yield return new WaitForSeconds(2.1f);
        if (PlayerPrefs.GetInt("Unlock37") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_23");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock38") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_24");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock39") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_25");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock40") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_26");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        // The fifth check reads the demon-secret key written by EndLevel8Enum's last row, due at
        // most at 10 seconds.
        if (PlayerPrefs.GetInt("Unlock70") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_27");
            Steamworks.SteamUserStats.StoreStats();
        }
    }

    /// <summary>
    /// Level 9 counterpart. It reads Unlock41 to Unlock44 and then Unlock71, on the same timing as
    /// EndLevel9Enum's rows.
    /// </summary>
    IEnumerator AchievementsLevel9()
    {
        yield return new WaitForSeconds(2.1f);
        if (PlayerPrefs.GetInt("Unlock41") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_28");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock42") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_29");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock43") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_30");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock44") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_31");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        // The fifth check again pairs with the demon-secret row, Unlock71 here.
        if (PlayerPrefs.GetInt("Unlock71") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_0");
            Steamworks.SteamUserStats.StoreStats();
        }
    }
    
    /// <summary>
    /// Level 10 counterpart. It reads Unlock55 to Unlock58 and then Unlock72, matching the keys
    /// EndLevel10Enum grants.
    /// </summary>
    IEnumerator AchievementsLevel10()
    {
        yield return new WaitForSeconds(2.1f);
        if (PlayerPrefs.GetInt("Unlock55") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_1");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock56") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_2");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock57") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_3");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock58") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_4");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock72") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_5");
            Steamworks.SteamUserStats.StoreStats();
        }
    }
    
    /// <summary>
    /// Level 15 counterpart. It reads the consecutive keys Unlock94 to Unlock98, in the order
    /// EndLevel15Enum grants them.
    /// </summary>
    IEnumerator AchievementsLevel15()
    {
        yield return new WaitForSeconds(2.1f);
        if (PlayerPrefs.GetInt("Unlock94") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_26");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock95") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_27");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock96") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_28");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock97") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_29");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock98") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_30");
            Steamworks.SteamUserStats.StoreStats();
        }
    }
    
    /// <summary>
    /// Level 18 counterpart. It reads Unlock116 to Unlock120, in the order EndLevel18Enum grants
    /// them.
    /// </summary>
    IEnumerator AchievementsLevel18()
    {
        yield return new WaitForSeconds(2.1f);
        if (PlayerPrefs.GetInt("Unlock116") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_14");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock117") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_15");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock118") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_16");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock119") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_17");
            Steamworks.SteamUserStats.StoreStats();
        }
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Unlock120") == 1)
        {
            Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_18");
            Steamworks.SteamUserStats.StoreStats();
        }
    }

    /// <summary>
    /// Reveals the Level 7 results one row at a time and grants first-time rewards. For each of
    /// wave1, wave2, wave3, Secret and DemonSecret whose saved value is 1, it plays a sound and the
    /// row animation, sets the sprite, then pauses 2 seconds; a row not earned is skipped with no
    /// pause. The reward part runs only while the row's unlock key is 0, so replays show the rows
    /// again but grant nothing twice.
    /// </summary>
    IEnumerator EndLevel7Enum()
    {
        // Started by name so it runs alongside this sequence. The string has to match the method
        // name exactly, or nothing is started.
        StartCoroutine("AchievementsLevel7");
        // The first row appears 2 seconds in, the same moment AchievementsLevel7 is timed just
        // after.
        yield return new WaitForSeconds(2f);
        // A missing result key reads 0, so a level finished without this result shows nothing on
        // this row.
        if (PlayerPrefs.GetInt("Level7wave1") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelPracticeAnim.Play();
            LevelPracticeImage.sprite = LevelCompleteSprite04;
            // Key 0 means the reward is new. The character counter goes up by one, the prefab is
            // shown, and the key becomes 1 so later runs and AchievementsLevel7 treat it as
            // granted.
            if (PlayerPrefs.GetInt("Unlock33") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                // If this prefab is missing, Load returns null and Instantiate throws. The counter
                // has already been raised, the key stays 0, and the rows below are never shown.
                GameObject prefab = Resources.Load("Unlocks/Unlock33") as GameObject;
                // Spawned at the origin, which after SetParent with false puts it exactly at
                // LEVELCOMPLETEgameObject's own position.
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock33", 1);
            }
            // The pause sits inside the if, so only earned rows take up time.
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level7wave2") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            // wave2 plays on the Complete row, whatever its name suggests.
            LevelCompleteAnim.Play();
            LevelCompleteImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock34") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock34") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock34", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level7wave3") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            // wave3 plays on the Attempt row.
            LevelAttemptAnim.Play();
            LevelAttemptImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock35") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock35") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock35", 1);
                // The +10 to Level is nested in the first-time branch and separately guarded by
                // Level7Level, so it is granted at most once. For example, Level 40 becomes 50,
                // and later runs leave it at 50.
                if (PlayerPrefs.GetInt("Level7Level") == 0)
                {
                    PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 10);
                    PlayerPrefs.SetInt("Level7Level", 1);
                }
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level7Secret") == 1)
        {
            // The two secret rows use the coin sound instead of the award sound.
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelSecretAnim.Play();
            LevelSecretImage.sprite = LevelSecretSprite;
            if (PlayerPrefs.GetInt("Unlock36") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock36") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock36", 1);
                

            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level7DemonSecret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            // With orientation 1, Start already began this Animation's landscapeKey2 clip. Play
            // without a name starts the default clip, which stops that one.
            LevelDemonSecretAnim.Play();
            LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
            if (PlayerPrefs.GetInt("Unlock69") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock69") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                // This is the last row; no pause follows the key write except the one below, so
                // the coroutine ends 2 seconds after the final earned row.
                PlayerPrefs.SetInt("Unlock69", 1);
                
            }
            yield return new WaitForSeconds(2f);
        }

    }

    /// <summary>
    /// Level 8 version of EndLevel7Enum. It reads Level8wave1 to Level8DemonSecret, grants Unlock37
    /// to Unlock40 and Unlock70, and awards the Level bonus through Level8Level.
    /// </summary>
    IEnumerator EndLevel8Enum()
    {
        // Starts AchievementsLevel8 by name so both run side by side from the same moment.
        StartCoroutine("AchievementsLevel8");
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Level8wave1") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelPracticeAnim.Play();
            LevelPracticeImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock37") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock37") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock37", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level8wave2") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelCompleteAnim.Play();
            LevelCompleteImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock38") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock38") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock38", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level8wave3") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelAttemptAnim.Play();
            LevelAttemptImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock39") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock39") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                // Here the Level bonus is written before Unlock39 rather than after. Both writes
                // happen in the same step with no yield between, so the result matches the Level 7
                // order.
                if (PlayerPrefs.GetInt("Level8Level") == 0)
                {
                    PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 10);
                    PlayerPrefs.SetInt("Level8Level", 1);
                }
                PlayerPrefs.SetInt("Unlock39", 1);
                
            }
            yield return new WaitForSeconds(2f);
        }
        // The secret row plays the coin sound and the secret sprite, as in the other levels.
        if (PlayerPrefs.GetInt("Level8Secret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelSecretAnim.Play();
            LevelSecretImage.sprite = LevelSecretSprite;
            if (PlayerPrefs.GetInt("Unlock40") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock40") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock40", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level8DemonSecret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelDemonSecretAnim.Play();
            LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
            if (PlayerPrefs.GetInt("Unlock70") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock70") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock70", 1);
                
            }
            yield return new WaitForSeconds(2f);
        }

    }

    /// <summary>
    /// Level 9 version of EndLevel7Enum. It reads Level9wave1 to Level9DemonSecret and grants
    /// Unlock41 to Unlock44 and Unlock71.
    /// </summary>
    IEnumerator EndLevel9Enum()
    {
        StartCoroutine("AchievementsLevel9");
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Level9wave1") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelPracticeAnim.Play();
            LevelPracticeImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock41") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock41") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock41", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level9wave2") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelCompleteAnim.Play();
            LevelCompleteImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock42") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock42") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock42", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level9wave3") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelAttemptAnim.Play();
            LevelAttemptImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock43") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock43") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock43", 1);
                // Level9Level keeps the +10 bonus to a single grant even if Unlock43 were ever
                // reset to 0.
                if (PlayerPrefs.GetInt("Level9Level") == 0)
                {
                    PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 10);
                    PlayerPrefs.SetInt("Level9Level", 1);
                }
                
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level9Secret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelSecretAnim.Play();
            LevelSecretImage.sprite = LevelSecretSprite;
            if (PlayerPrefs.GetInt("Unlock44") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock44") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock44", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        // The demon-secret row grants Unlock71, the key AchievementsLevel9 checks last.
        if (PlayerPrefs.GetInt("Level9DemonSecret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelDemonSecretAnim.Play();
            LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
            if (PlayerPrefs.GetInt("Unlock71") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock71") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock71", 1);
                
            }
            yield return new WaitForSeconds(2f);
        }

    }
    /// <summary>
    /// Level 10 version of EndLevel7Enum. It reads Level10wave1 to Level10DemonSecret and grants
    /// Unlock55 to Unlock58 and Unlock72.
    /// </summary>
    IEnumerator EndLevel10Enum()
    {
        StartCoroutine("AchievementsLevel10");
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Level10wave1") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelPracticeAnim.Play();
            LevelPracticeImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock55") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock55") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock55", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level10wave2") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelCompleteAnim.Play();
            LevelCompleteImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock56") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock56") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock56", 1);
                
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level10wave3") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelAttemptAnim.Play();
            LevelAttemptImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock57") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock57") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock57", 1);
                // Level10Level gates the one-time +10 to Level, granted only together with the
                // first Unlock57 award.
                if (PlayerPrefs.GetInt("Level10Level") == 0)
                {
                    PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 10);
                    PlayerPrefs.SetInt("Level10Level", 1);
                }
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level10Secret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelSecretAnim.Play();
            LevelSecretImage.sprite = LevelSecretSprite;
            if (PlayerPrefs.GetInt("Unlock58") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock58") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock58", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level10DemonSecret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelDemonSecretAnim.Play();
            LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
            if (PlayerPrefs.GetInt("Unlock72") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock72") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock72", 1);
                
            }
            yield return new WaitForSeconds(2f);
        }

    }
    /// <summary>
    /// Level 15 version of EndLevel7Enum. It reads Level15wave1 to Level15DemonSecret and grants
    /// Unlock94 to Unlock98.
    /// </summary>
    IEnumerator EndLevel15Enum()
    {
        StartCoroutine("AchievementsLevel15");
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Level15wave1") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelPracticeAnim.Play();
            LevelPracticeImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock94") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock94") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock94", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        // wave2 again drives the Complete row and Unlock95.
        if (PlayerPrefs.GetInt("Level15wave2") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelCompleteAnim.Play();
            LevelCompleteImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock95") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock95") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock95", 1);
                
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level15wave3") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelAttemptAnim.Play();
            LevelAttemptImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock96") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock96") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock96", 1);
                // Level15Level gates the one-time +10 to Level.
                if (PlayerPrefs.GetInt("Level15Level") == 0)
                {
                    PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 10);
                    PlayerPrefs.SetInt("Level15Level", 1);
                }
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level15Secret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelSecretAnim.Play();
            LevelSecretImage.sprite = LevelSecretSprite;
            if (PlayerPrefs.GetInt("Unlock97") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock97") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock97", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        // The last row grants Unlock98, which AchievementsLevel15 reads at 10.1 seconds.
        if (PlayerPrefs.GetInt("Level15DemonSecret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelDemonSecretAnim.Play();
            LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
            if (PlayerPrefs.GetInt("Unlock98") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock98") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock98", 1);
                
            }
            yield return new WaitForSeconds(2f);
        }
    }
    /// <summary>
    /// Level 18 version of EndLevel7Enum. It reads Level18wave1 to Level18DemonSecret and grants
    /// Unlock116 to Unlock120.
    /// </summary>
    IEnumerator EndLevel18Enum()
    {
        StartCoroutine("AchievementsLevel18");
        yield return new WaitForSeconds(2f);
        // The first row is due at 2 seconds, the moment AchievementsLevel18 checks Unlock116 just
        // after.
        if (PlayerPrefs.GetInt("Level18wave1") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelPracticeAnim.Play();
            LevelPracticeImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock116") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock116") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock116", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level18wave2") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelCompleteAnim.Play();
            LevelCompleteImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock117") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock117") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock117", 1);
                
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level18wave3") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
            LevelAttemptAnim.Play();
            LevelAttemptImage.sprite = LevelCompleteSprite04;
            if (PlayerPrefs.GetInt("Unlock118") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock118") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock118", 1);
                // Level18Level gates the one-time +10 to Level.
                if (PlayerPrefs.GetInt("Level18Level") == 0)
                {
                    PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 10);
                    PlayerPrefs.SetInt("Level18Level", 1);
                }
            }
            yield return new WaitForSeconds(2f);
        }
        if (PlayerPrefs.GetInt("Level18Secret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelSecretAnim.Play();
            LevelSecretImage.sprite = LevelSecretSprite;
            if (PlayerPrefs.GetInt("Unlock119") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock119") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock119", 1);
            }
            yield return new WaitForSeconds(2f);
        }
        // The final row grants Unlock120, the last key AchievementsLevel18 checks.
        if (PlayerPrefs.GetInt("Level18DemonSecret") == 1)
        {
            AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            LevelDemonSecretAnim.Play();
            LevelDemonSecretImage.sprite = LevelDemonSecretSprite;
            if (PlayerPrefs.GetInt("Unlock120") == 0)
            {
                PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
                GameObject prefab = Resources.Load("Unlocks/Unlock120") as GameObject;
                GameObject instance = Instantiate(prefab, new Vector3(0, 0, 0), transform.rotation) as GameObject;
                instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
                PlayerPrefs.SetInt("Unlock120", 1);
                
            }
            yield return new WaitForSeconds(2f);
        }
    }
    /// <summary>
    /// Returns to scene 1 after stopping and zeroing the timer and clearing the flags of the six
    /// levels this canvas rewards. Flags of other levels are not touched here. The flags are static
    /// and persist across scene loads, so one left set would still be seen by Start on a later
    /// results screen.
    /// </summary>
    public void MenuButton()
    {
        TimerScript.setTimer = false;
        TimerScript.timer = 0;
        // Each guard only clears a flag that is already set, so the result is the same as clearing
        // all six unconditionally.
        if (Level7Script.Level7Bool)
        {
            Level7Script.Level7Bool = false;
        }
        if (Level8Script.Level8Bool)
        {
            Level8Script.Level8Bool = false;
        }
        if (Level9Script.Level9Bool)
        {
            Level9Script.Level9Bool = false;
        }
        if (Level10Script.Level10Bool)
        {
            Level10Script.Level10Bool = false;
        }
        if (Level15Script.Level15Bool)
        {
            Level15Script.Level15Bool = false;
        }
        if (Level18Script.Level18Bool)
        {
            Level18Script.Level18Bool = false;
        }
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Reloads the active scene by its build index. Static level flags and TimerScript values are
    /// left as they are, so the reloaded scene sees the same current level.
    /// </summary>
    public void RestartButton()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Twitter counterpart of facebookLevelEnum. After 0.2 seconds it plays the power-up sound,
    /// spawns Unlock28 at the same offset, sets the key so ShareTwitter stops scheduling it,
    /// credits one character and sets its Steam achievement.
    /// </summary>
    IEnumerator tweetLevelEnum()
    {
        yield return new WaitForSeconds(0.2f);
        AUDIOgameObject.GetComponent<PlayAudioDash>().PlayPowerUp();
        GameObject prefab = Resources.Load("Unlocks/Unlock28") as GameObject;
        // Same placement as the Facebook reward: offset (0, 1.1, -3.9) from
        // LEVELCOMPLETEgameObject once reparented with worldPositionStays false.
        GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation) as GameObject;
        instance.transform.SetParent(LEVELCOMPLETEgameObject.transform, false);
        PlayerPrefs.SetInt("Unlock28", 1);
        // One character here against two for the Facebook reward. For example, 12 becomes 13.
        PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
        Steamworks.SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_8");
        Steamworks.SteamUserStats.StoreStats();
    }
}
