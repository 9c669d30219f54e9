/*
 * Runs the results screen shown after a downloaded level is finished. Start picks the
 * level-complete or practice-complete panel and shows the controller hints. Other code then runs
 * EndDownloadedLevelEnum with the level's server entry and the run's results. It plays each earned
 * award two seconds apart, grants rewards through PlayerPrefs, and saves the level's best
 * percentage and unlock slots. The buttons, also mapped to controller buttons in Update, open
 * share pages, restart the level or leave for the menu scene. Restart and leave first reset the
 * static run state kept in DashPlayer, TimerScript and TriesCounter.
 */
using UnityEngine;
using System.Collections;
using Steamworks;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DownloadedLevelCompleteScript : MonoBehaviour
{
	public Text text1, text2, text3;

    public GameObject LB;
    public GameObject RB;
    public GameObject X;
    public GameObject Y;
    public GameObject EveryplayButton;

	public Animation LevelCompleteAnim, LevelAttemptAnim, LevelPracticeAnim, LevelSecretAnim, LevelDemonSecretAnim;
	public Sprite LevelCompleteSprite01, LevelCompleteSprite02, LevelCompleteSprite03,
		LevelCompleteSprite04, LevelCompleteSprite05, LevelSecretSprite, LevelDemonSecretSprite;
	public Image LevelCompleteImage, LevelAttemptImage, LevelPracticeImage, LevelSecretImage, LevelDemonSecretImage;
	public GameObject AUDIOgameObject;

	public GameObject LEVELCOMPLETEgameObject;

    public GameObject LevelComplete;
    public GameObject PracticeComplete;
    public GameObject everyplayGameObject;

    /// <summary>
    /// Server entry of the level just finished; stored by EndDownloadedLevelEnum and read again by
    /// ShareTwitter to build its message text.
    /// </summary>
    private ServerManager.ServerLevelEntry completedLevelData;
    private DownloadedLevel downloadedLevel;

    /// <summary>
    /// Controller shortcuts are read only while at least one joystick name is reported: left bumper
    /// shares to Facebook, X to Twitter, Y restarts and B returns to the menu.
    /// </summary>
    void Update()
    {
        if (Input.GetJoystickNames().Length > 0)
        {
            if(Input.GetButtonDown("LeftBumper"))
            {
                FacebookButton();
            }
            if(Input.GetButtonDown("XButton"))
            {
                ShareTwitter();
            }
            if(Input.GetButtonDown("YButton"))
            {
                RestartButton();
            }
            if (Input.GetButtonDown("BButton"))
            {
                MenuButton();
            }
        }
    }

	void Start ()
	{
        // The active downloaded level is kept so that RestartButton can reset it in place later.
        downloadedLevel = ManagerBehaviour<LevelManager>.Instance.GetActiveDownloadedLevel();
        downloadedLevel.PlayResetAnimations();
		// An orientation preference of 1 selects the landscape layout: larger text and the
		// landscape variants of the two key animations.
		if (PlayerPrefs.GetInt("orientation") == 1)
		{
			this.text1.fontSize = 60;
			this.text2.fontSize = 60;
			this.LevelDemonSecretAnim.Play("landscapeKey2");
			this.LevelSecretAnim.Play("landscapeKey");
		}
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
        // Only one of the two result panels is activated, chosen by whether the run was in
        // practice mode.
        if(DashPlayer.inPractice)
        {
            PracticeComplete.SetActive(true);
        }
        else
        {
            LevelComplete.SetActive(true);
        }
	}

    public void ShareEveryplay()
    {
    }

    public void FacebookButton()
	{
		// Unlock74 works as a one-time flag: the reward coroutine runs only while it is 0 and sets
		// it to 1, while the page opens on every press.
		if (PlayerPrefs.GetInt("Unlock74") == 0)
		{
			StartCoroutine(facebookLevelEnum());
		}
		Application.OpenURL("https://www.facebook.com/example-page");
	}

    IEnumerator facebookLevelEnum()
    {
        // After 0.2 seconds it plays the power-up sound and shows the unlock popup under the
        // level-complete panel; SetParent with false keeps the spawn values as local coordinates.
        // It then grants two characters and sets and stores a Steam achievement.
        yield return new WaitForSeconds(.2f);
		this.AUDIOgameObject.GetComponent<PlayAudioDash>().PlayPowerUp();
		GameObject prefab = Resources.Load("Unlocks/Unlock74") as GameObject;
		GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation) as GameObject;
		instance.transform.SetParent(this.LEVELCOMPLETEgameObject.transform, false);
		PlayerPrefs.SetInt("Unlock74", 1);
		PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 2);
		SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_9");
		SteamUserStats.StoreStats();
    }

    public void ShareTwitter()
    {
        // Same one-time pattern as FacebookButton, keyed on Unlock28; its coroutine grants one
        // character instead of two.
        if (PlayerPrefs.GetInt("Unlock28") == 0)
        {
            StartCoroutine(tweetLevelEnum());
        }
        string message = string.Format("{0} by {1}", completedLevelData.Name, completedLevelData.Username);

        Application.OpenURL("https://www.twitter.com/example-user");
    }

	/// <summary>
	/// Plays the award sequence and saves progress. Unlock slots: 0 secret key, 1 demon key, 2
	/// completed, 3 first attempt, 4 practice, optional 5 featured. An award shows if earned now or
	/// before, but pays out only when the level counts as featured and its slot was still 0. The
	/// slot is then set to 1, so replays show the award without paying again.
	/// </summary>
	public IEnumerator EndDownloadedLevelEnum(ServerManager.ServerLevelEntry data, int percentage, bool completedLevel, bool completedPractice,
                                     bool firstAttempt, bool gotSecretKey, bool gotDemonKey)
	{
        completedLevelData = data;

        int serverID = completedLevelData.ID;
        string username = completedLevelData.Username;
        int rating = completedLevelData.Rating;
        // A level counts as featured if it is or was featured or in the spotlight; slot 5 of the
        // saved unlocks can also mark it, checked only when the array has more than five entries.
        bool featured = completedLevelData.CurrentlyFeatured || completedLevelData.PreviouslyFeatured || 
            completedLevelData.CurrentlyInSpotlight || completedLevelData.PreviouslyInSpotlight;

        this.text3.text = string.Format("By - {0}", username);

        int trophiesUnlocked = 0;

		// The saved unlocks and best percentage are read only after this first 2 second wait.
		yield return new WaitForSeconds(2f);
        int[] unlocks = ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelUnlock(serverID);
        featured = featured || ((unlocks.Length > 5) ? (unlocks[5] == 1) : false);
        int currentPercentage = ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelPercentage(serverID);

		if ((completedLevel) || (unlocks[2] == 1))
		{
			this.AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
			this.LevelCompleteAnim.Play();
			this.LevelCompleteImage.sprite = this.LevelCompleteSprite01;
            // The completion reward is one trophy plus Level points by rating. Example: rating 4
            // gives 10 points, so a stored Level of 30 becomes 40. GhostLevelsCompleted also rises
            // by one for ratings 4 and 5 and for any value outside 0 to 5, which gives 20 points.
            if(featured && (unlocks[2] == 0))
            {
                trophiesUnlocked++;
                int score;
                int ghostAmount = PlayerPrefs.GetInt("GhostLevelsCompleted");
                switch (rating)
		        {
			        case 0: score = 2; break;
			        case 1: score = 4; break;
			        case 2: score = 6; break;
			        case 3: score = 8; break;
			        case 4: score = 10; ghostAmount++; PlayerPrefs.SetInt("GhostLevelsCompleted", (ghostAmount)); break;
					case 5: score = 15; ghostAmount++; PlayerPrefs.SetInt("GhostLevelsCompleted", (ghostAmount)); break;
			        default: score = 20; ghostAmount++; PlayerPrefs.SetInt("GhostLevelsCompleted", (ghostAmount)); break;
		        }
                int gained = PlayerPrefs.GetInt("Level") + score;
                PlayerPrefs.SetInt("Level", gained);
            }
            unlocks[2] = 1;
			yield return new WaitForSeconds(2f);
		}

		//first attempt
		if ((firstAttempt) || (unlocks[3] == 1))
		{
			this.AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
			this.LevelAttemptAnim.Play();
			this.LevelAttemptImage.sprite = this.LevelCompleteSprite01;
            // A first attempt adds a trophy only on a featured level and only the first time slot
            // 3 is set.
            if(featured && (unlocks[3] == 0))
            {
                trophiesUnlocked++;
            }
            unlocks[3] = 1;
			yield return new WaitForSeconds(2f);
		}

		//completed practice
		if ((completedPractice) || (unlocks[4] == 1))
		{
			this.AUDIOgameObject.GetComponent<PlayAudioDash>().PlayAwardSound();
			this.LevelPracticeAnim.Play();
			this.LevelPracticeImage.sprite = this.LevelCompleteSprite01;
            if(featured && (unlocks[4] == 0))
            {
                trophiesUnlocked++;
            }
            unlocks[4] = 1;
			yield return new WaitForSeconds(2f);
		}

		//secret key
		if ((gotSecretKey) || (unlocks[0] == 1))
		{
			this.AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
			this.LevelSecretAnim.Play();
			this.LevelSecretImage.sprite = this.LevelSecretSprite;

            // Keys raise the secret key counters instead of the trophy count.
            if(featured && (unlocks[0] == 0))
            {
                int keys = PlayerPrefs.GetInt("SecretKeysUnlocked") + 1;
                PlayerPrefs.SetInt("SecretKeysUnlocked", keys);
            }
            unlocks[0] = 1;
			yield return new WaitForSeconds(2f);
		}

        //demon key
        if ((gotDemonKey) || (unlocks[1] == 1))
        {
			this.AUDIOgameObject.GetComponent<PlayAudioDash>().PlayCoinSound();
            this.LevelDemonSecretAnim.Play();
			this.LevelDemonSecretImage.sprite = this.LevelDemonSecretSprite;
            
            if(featured && (unlocks[1] == 0))
            {
                int keys = PlayerPrefs.GetInt("SecretDemonKeysUnlocked") + 1;
                PlayerPrefs.SetInt("SecretDemonKeysUnlocked", keys);
            }
            unlocks[1] = 1;
            yield return new WaitForSeconds(2f);
        }
        
        // Only a higher percentage replaces the stored best; the whole percentage list is then
        // serialized again into PlayerPrefs.
        if(percentage > currentPercentage)
        {
            ManagerBehaviour<GameManager>.Instance.SetDownloadedLevelPercentage(percentage, serverID);
            string percentageData = ConversionUtility.SerializeToString<List<KeyValuePair<int, int>>>(
                ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelPercentages());
            PlayerPrefs.SetString("ServerLevelPercentages", percentageData);
        }
        
        //add trophies if any unlocked
        if(trophiesUnlocked > 0)
        {
            int trophies = PlayerPrefs.GetInt("TrophiesObtained") + trophiesUnlocked;
            PlayerPrefs.SetInt("TrophiesObtained", trophies);
        }

        // Writing the updated slots back and saving the full unlock list is what stops the same
        // reward being granted on a later run.
        ManagerBehaviour<GameManager>.Instance.SetDownloadedLevelUnlock(unlocks, serverID);
        string serverLevelUnlocksData = ConversionUtility.SerializeToString<List<KeyValuePair<int, int[]>>>(
            ManagerBehaviour<GameManager>.Instance.GetDownloadedLevelUnlocks());
        PlayerPrefs.SetString("ServerLevelUnlocks", serverLevelUnlocksData);
	}


	/// <summary>
	/// Clears the static run state, every profile-navigation flag and the active level data, so
	/// scene 1 opens on its default view.
	/// </summary>
	public void MenuButton()
	{
		TimerScript.setTimer = false;
		TimerScript.timer = 0;
		DashPlayer.deathInt = 0;
		DashPlayer.secretDemonKeyBool = false;
		DashPlayer.inPractice = false;
		DashPlayer.secretKeyBool = false;
		TriesCounter.countLoads = 0;

        ManagerBehaviour<GameManager>.Instance.SetLevelProfileReturnFlag(false);
        ManagerBehaviour<GameManager>.Instance.SetProfileFromRDCanvasFlag(false);
        ManagerBehaviour<GameManager>.Instance.SetProfileFromSearchCanvasFlag(false);
        ManagerBehaviour<GameManager>.Instance.SetProfileFromFeaturedCanvasFlag(false);
        ManagerBehaviour<GameManager>.Instance.SetProfileFromUserLevelsFlag(false);
        ManagerBehaviour<GameManager>.Instance.SetProfileFromSearchedUsersFlag(false);
        ManagerBehaviour<LevelManager>.Instance.SetPlayingOtherUserLevelFlag(false);
        ManagerBehaviour<LevelManager>.Instance.SetActiveDownloadedLevelData(null);
        ManagerBehaviour<LevelManager>.Instance.SetActiveOtherDownloadedLevelData(null);
        
        SceneManager.LoadScene(1);
	}

	/// <summary>
	/// Same reset as MenuButton, but sets the level-profile return flag so FeaturedMainMenu.Start
	/// restores the cached featured page.
	/// </summary>
	public void BackToProfileButton()
	{
		TimerScript.setTimer = false;
		TimerScript.timer = 0;
		DashPlayer.deathInt = 0;
		DashPlayer.secretDemonKeyBool = false;
		DashPlayer.inPractice = false;
		DashPlayer.secretKeyBool = false;
		TriesCounter.countLoads = 0;

        ManagerBehaviour<GameManager>.Instance.SetLevelProfileReturnFlag(true);
		SceneManager.LoadScene(1);
	}

	public void RestartButton()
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
		// With the PlayerLevel scene loaded, the level is reset in place and this screen's parent
		// object destroyed; otherwise the active scene is reloaded by build index.
		if(SceneManager.GetSceneByName("PlayerLevel").isLoaded)
		{
            downloadedLevel.ResetLevel();
            Destroy(transform.parent.gameObject);
		}
		else
		{
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		}
		
	}

    IEnumerator tweetLevelEnum()
    {
        // Twitter counterpart of facebookLevelEnum: same delay and popup, using Unlock28 and a
        // different achievement.
        yield return new WaitForSeconds(.2f);
		this.AUDIOgameObject.GetComponent<PlayAudioDash>().PlayPowerUp();
		GameObject prefab = Resources.Load("Unlocks/Unlock28") as GameObject;
		GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation) as GameObject;
		instance.transform.SetParent(this.LEVELCOMPLETEgameObject.transform, false);
		PlayerPrefs.SetInt("Unlock28", 1);
		PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
		SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_8");
		SteamUserStats.StoreStats();
    }
}
