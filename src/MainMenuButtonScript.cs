/*
 * Drives the main menu: each public method is a button handler, and Update maps keyboard and
 * controller input onto the same handlers, skipping them while PlayerProfile.inProfileBool or
 * ExitGameScript.inExit is set. Several handlers switch screens by destroying MAINCANVASgameObject
 * and instantiating a canvas prefab from Resources, usually choosing the prefab by the
 * "orientation" preference; MainMenu and TrophyRoom load scenes by build index instead. Five link
 * buttons open a page and, the first time, grant a character unlock through a coroutine. That
 * coroutine plays the unlock sound, shows an unlock prefab on the main canvas, sets the "UnlockN"
 * flag, bumps "CharactersUnlocked" and stores a Steam achievement. Shared state lives in
 * PlayerPrefs keys such as "mute", "English", "orientation" and "CurrentCharacter", and in static
 * fields of other classes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Steamworks;
/*
Summary: Controls all main menu button functionality in the main menu.
*/
[RequireComponent(typeof(Button))]
public class MainMenuButtonScript : MonoBehaviour
{

    /// <summary>
    /// Controller buttons for the main menu
    /// </summary>
    public GameObject BackButton;                                                       //controller button for the back button
    public GameObject StartButton;                                                      //controller button for the play button
    /// <summary>
    /// Start switches these and BackButton/StartButton on together only when a controller is
    /// already connected; nothing here hides them again.
    /// </summary>
    public GameObject A, B, X, Y, RightBumper, LeftBumper;                              //more controller buttons for the main menu

    /// <summary>
    /// The X controller button calls OpenProfile on this. While PlayerProfile.inProfileBool is
    /// true, Update ignores every menu shortcut except Escape.
    /// </summary>
    public PlayerProfile userButton;                                                    //the user navigation button
    /// <summary>
    /// Destroyed by the screen-switching handlers, and used as the parent for the unlock and exit
    /// prefabs.
    /// </summary>
    public GameObject MAINCANVASgameObject;                                             //the main menu canvas
    /// <summary>
    /// Must carry PlaySoundsSlow, because PostHighscore and the unlock coroutines call
    /// NewUnlockSound on it.
    /// </summary>
    public GameObject AUDIOgameObject;                                                  //the audio source that plays the sound FX
    public GameObject AUDIOBUTTONgameObject;                                            //the audio source gamobject that play the sound fx
    public Sprite audioON;                                                              //the "ON" audio sprite
    public Sprite audioOFF;                                                             //the "OFF" audio sprite
    public Button audioButton;                                                          //the audio toggle button

    /// <summary>
    /// Set from the "mute" key in Start and flipped in audioBtn; only a stored 1 counts as muted.
    /// </summary>
    private bool soundOn;                                                               //whether the sound is currently on
    /// <summary>
    /// audioBtn swaps this image's sprite between audioON and audioOFF.
    /// </summary>
    public Image images;                                                                //image that shows the audio on/off sprite
    public GameObject newFeaturedIcon;                                                  //displays new featured level icon if new levels are detected when the menu loads

    //objects whose text is updated when the language setting changes
    public GameObject TapToPlayGameObject2;
    /// <summary>
    /// Each of these must carry the component LanguageButton fetches from it, or GetComponent
    /// returns null and the TranslateFunc call throws.
    /// </summary>
    public GameObject TapToPlayGameObject;
    public GameObject TranslateTextGameObject;
    /// <summary>
    /// Only ever switched on, by PostHighscore; nothing here turns it off.
    /// </summary>
    public GameObject comingsoontext;


    /// <summary>
    /// Monobehaviour Update function, handles keyboard and controller input
    /// </summary>
    void Update()
    {
        // Keyboard shortcuts work with or without a controller; the profile check keeps Up/Space
        // from leaving the menu while the profile view is open.
        if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.Space))
        {
            if (PlayerProfile.inProfileBool == false)
            {
                PlayButton();
            }

        }

        // GetKey rather than GetKeyDown, so ExitButton is called on every frame Escape is held
        // while ExitGameScript.inExit stays false.
        if (Input.GetKey(KeyCode.Escape) && !ExitGameScript.inExit)
        {
            ExitButton();
        }

        // Controller buttons are polled only when Unity reports at least one joystick name. Each
        // name passed to GetButtonDown must be defined in the Input Manager, or Unity throws.
        if (Input.GetJoystickNames().Length > 0)
        {
            // Start on the controller does the same as Up/Space on the keyboard.
            if (Input.GetButtonDown("StartButton") && PlayerProfile.inProfileBool == false)
            {
                PlayButton();
            }

            // Back opens character select, B cycles the language, A opens the customize-all
            // canvas, X the profile and Y the options; B and A are also blocked while the exit
            // prompt is open.
            if (Input.GetButtonDown("BackButton") && PlayerProfile.inProfileBool == false)
            {
                CustomizeButton();
            }

            if (Input.GetButtonDown("BButton") && !ExitGameScript.inExit && PlayerProfile.inProfileBool == false )
            {
                LanguageButton();
            }

            if (Input.GetButtonDown("AButton") && !ExitGameScript.inExit && PlayerProfile.inProfileBool == false)
            {
                CustomizeAll();
            }

            if (Input.GetButtonDown("XButton") && PlayerProfile.inProfileBool == false)
            {
                userButton.OpenProfile();
            }

            if (Input.GetButtonDown("YButton") && PlayerProfile.inProfileBool == false)
            {
                OptionsButton();
            }
        }
	}

    //button controls startup
    void Start ()
    {
        // Checked only once here: a controller plugged in later is still polled in Update, but its
        // button hints stay hidden.
        if (Input.GetJoystickNames().Length > 0)
        {
            BackButton.SetActive(true);
            StartButton.SetActive(true);
            A.SetActive(true);
            B.SetActive(true);
            X.SetActive(true);
            Y.SetActive(true);
            LeftBumper.SetActive(true);
            RightBumper.SetActive(true);
        }
        // A missing "mute" key reads as 0, so sound starts on.
        soundOn = PlayerPrefs.GetInt("mute") != 1;
        // Pausing the AudioListener silences the game's audio, so the saved setting applies as
        // soon as the menu starts.
        if(PlayerPrefs.GetInt("mute") == 1)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }

        // The server call gets ToggleNewFeaturedIconDisplay as its callback, which only shows or
        // hides newFeaturedIcon.
        ServerManager.Instance.CheckForNewFeaturedLevels(ToggleNewFeaturedIconDisplay);                     //display new featured icon if required
    }

    public void ExitButton()
    {
        // The guard matters because Update calls this on every frame Escape is held.
        if(ExitGameScript.inExit == false)
        {
            GameObject prefab = Resources.Load<GameObject>("Unlocks/Unlock0");
            GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
            // With worldPositionStays false the instance keeps its local values, so (0, 1.1, -3.9)
            // becomes an offset inside the canvas rather than a world position.
            instance.transform.SetParent(MAINCANVASgameObject.transform, false);
        }
    }

    public void LanguageButton()
    {
        // Cycles the "English" index one step, 0→1→…→9→0, and refreshes the three translated
        // texts. A missing key reads as 0 and becomes 1; a stored value outside 0–9 matches no
        // branch, so nothing changes.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            // The new index is written before the TranslateFunc calls, so any read of the key
            // inside them already sees the new value.
            PlayerPrefs.SetInt("English", 1);
            TapToPlayGameObject.GetComponent<TranslateTapToPlay>().TranslateFunc();
            TapToPlayGameObject2.GetComponent<GameVersionText>().TranslateFunc();
            TranslateTextGameObject.GetComponent<TranslateLanguageTextButton>().TranslateFunc();
        }
        else if(PlayerPrefs.GetInt("English") == 1)
        {
            PlayerPrefs.SetInt("English", 2);
            TapToPlayGameObject.GetComponent<TranslateTapToPlay>().TranslateFunc();
            TapToPlayGameObject2.GetComponent<GameVersionText>().TranslateFunc();
            TranslateTextGameObject.GetComponent<TranslateLanguageTextButton>().TranslateFunc();
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            PlayerPrefs.SetInt("English", 3);
            TapToPlayGameObject.GetComponent<TranslateTapToPlay>().TranslateFunc();
            TapToPlayGameObject2.GetComponent<GameVersionText>().TranslateFunc();
            TranslateTextGameObject.GetComponent<TranslateLanguageTextButton>().TranslateFunc();
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            PlayerPrefs.SetInt("English", 4);
            TapToPlayGameObject.GetComponent<TranslateTapToPlay>().TranslateFunc();
            TapToPlayGameObject2.GetComponent<GameVersionText>().TranslateFunc();
            TranslateTextGameObject.GetComponent<TranslateLanguageTextButton>().TranslateFunc();
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            PlayerPrefs.SetInt("English", 5);
            TapToPlayGameObject.GetComponent<TranslateTapToPlay>().TranslateFunc();
            TapToPlayGameObject2.GetComponent<GameVersionText>().TranslateFunc();
            TranslateTextGameObject.GetComponent<TranslateLanguageTextButton>().TranslateFunc();
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            PlayerPrefs.SetInt("English", 6);
            TapToPlayGameObject.GetComponent<TranslateTapToPlay>().TranslateFunc();
            TapToPlayGameObject2.GetComponent<GameVersionText>().TranslateFunc();
            TranslateTextGameObject.GetComponent<TranslateLanguageTextButton>().TranslateFunc();
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            PlayerPrefs.SetInt("English", 7);
            TapToPlayGameObject.GetComponent<TranslateTapToPlay>().TranslateFunc();
            TapToPlayGameObject2.GetComponent<GameVersionText>().TranslateFunc();
            TranslateTextGameObject.GetComponent<TranslateLanguageTextButton>().TranslateFunc();
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            PlayerPrefs.SetInt("English", 8);
            TapToPlayGameObject.GetComponent<TranslateTapToPlay>().TranslateFunc();
            TapToPlayGameObject2.GetComponent<GameVersionText>().TranslateFunc();
            TranslateTextGameObject.GetComponent<TranslateLanguageTextButton>().TranslateFunc();
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            PlayerPrefs.SetInt("English", 9);
            TapToPlayGameObject.GetComponent<TranslateTapToPlay>().TranslateFunc();
            TapToPlayGameObject2.GetComponent<GameVersionText>().TranslateFunc();
            TranslateTextGameObject.GetComponent<TranslateLanguageTextButton>().TranslateFunc();
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Index 9 wraps back to 0.
            PlayerPrefs.SetInt("English", 0);
            TapToPlayGameObject.GetComponent<TranslateTapToPlay>().TranslateFunc();
            TapToPlayGameObject2.GetComponent<GameVersionText>().TranslateFunc();
            TranslateTextGameObject.GetComponent<TranslateLanguageTextButton>().TranslateFunc();
        }
    }

    /// <summary>
    /// Load the main menu scene
    /// </summary>
    public void MainMenu()
    {
        // Loads by build index, so this depends on scene order in the build settings.
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Shows the "coming soon" text and, the first time, shows an unlock and grants its achievement.
    /// </summary>
    public void PostHighscore()
    {
        // The text is shown on every call; only the unlock below is one-time.
        comingsoontext.SetActive(true);
        // Unlike the link buttons, this unlock runs at once, with no delayed coroutine. Setting
        // the flag to 1 limits it to the first call: for example, "CharactersUnlocked" goes from 2
        // to 3 once and never again from here.
        if (PlayerPrefs.GetInt("Unlock4") == 0)
        {
            AUDIOgameObject.GetComponent<PlaySoundsSlow>().NewUnlockSound();
            GameObject prefab = Resources.Load<GameObject>("Unlocks/Unlock4");
            GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
            instance.transform.SetParent(MAINCANVASgameObject.transform, false);
            PlayerPrefs.SetInt("Unlock4", 1);
            PlayerPrefs.SetInt("CharactersUnlocked", (PlayerPrefs.GetInt("CharactersUnlocked") + 1));

            // SetAchievement marks the achievement in the Steam client, and StoreStats then sends
            // it to the server.
            SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_3");
            SteamUserStats.StoreStats();
        }
    }

    /// <summary>
    /// Opens the community chat invite
    /// </summary>
    public void discordButton()
    {
        // Opens the link only; no unlock is attached to this button.
        Application.OpenURL("https://discord.gg/EXAMPLE");
    }

    /// <summary>
    /// When you press rate it unlocks a new things.
    /// </summary>
    public void rateButton()
    {
        // The flag is checked here and again inside rateEnum after its 0.2 s wait. Two presses
        // within that wait start two coroutines, but the second to wake sees Unlock1 = 1 and
        // stops, so the unlock is granted once.
        if (PlayerPrefs.GetInt("Unlock1") == 0)
        {
            StartCoroutine(rateEnum());
        }
        // The page opens on every press, whether or not the unlock was already granted.
        Application.OpenURL("http://store.steampowered.com/app/000000");
    }

    /// <summary>
    /// Play the unlock sound, unlock a character and grant its achievement
    /// </summary>
    /// <returns>wait a fifth of a second and then do the above actions</returns>
    IEnumerator rateEnum()
    {
        yield return new WaitForSeconds(.2f);
        // This recheck after the wait is what stops repeated presses from unlocking twice.
        if (PlayerPrefs.GetInt("Unlock1") != 0) yield break;
        AUDIOgameObject.GetComponent<PlaySoundsSlow>().NewUnlockSound();
        GameObject prefab = Resources.Load<GameObject>("Unlocks/Unlock1");
        GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        instance.transform.SetParent(MAINCANVASgameObject.transform, false);
        PlayerPrefs.SetInt("Unlock1", 1);
        // GetInt returns 0 for a missing key, so the first unlock of any kind sets
        // CharactersUnlocked to 1.
        PlayerPrefs.SetInt("CharactersUnlocked", (PlayerPrefs.GetInt("CharactersUnlocked") + 1));

        SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_0");
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// Same pattern as rateButton, with the "Unlock100" flag and prefab.
    /// </summary>
    public void wikiButton()
    {
        if (PlayerPrefs.GetInt("Unlock100") == 0)
        {
            StartCoroutine(wikiEnum());
        }
        Application.OpenURL("https://wiki.example/wiki/Main_Page");
    }

    IEnumerator wikiEnum()
    {
        yield return new WaitForSeconds(.2f);
        // Recheck after the wait, as in rateEnum, so a second pending coroutine exits.
        if (PlayerPrefs.GetInt("Unlock100") != 0) yield break;
        AUDIOgameObject.GetComponent<PlaySoundsSlow>().NewUnlockSound();
        GameObject prefab = Resources.Load<GameObject>("Unlocks/Unlock100");
        GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        instance.transform.SetParent(MAINCANVASgameObject.transform, false);
        PlayerPrefs.SetInt("Unlock100", 1);
        PlayerPrefs.SetInt("CharactersUnlocked", (PlayerPrefs.GetInt("CharactersUnlocked") + 1));

        SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_7");
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// Make a link to twitter
    /// </summary>
    public void twitterButton()
    {
        // Here the page opens before the coroutine starts, the reverse of rateButton; the unlock
        // still arrives 0.2 s later either way.
        Application.OpenURL("https://twitter.com/example_creator");

        if (PlayerPrefs.GetInt("Unlock3") == 0)
        {
            StartCoroutine(twitterEnum());
        }
    }

    /// <summary>
    /// Play the unlock sound, unlock a character and grant its achievement
    /// </summary>
    /// <returns>wait a fifth of a second then do the above actions</returns>
    IEnumerator twitterEnum()
    {
        yield return new WaitForSeconds(.2f);
        // Recheck after the wait, so overlapping presses grant Unlock3 only once.
        if (PlayerPrefs.GetInt("Unlock3") != 0) yield break;
        AUDIOgameObject.GetComponent<PlaySoundsSlow>().NewUnlockSound();
        GameObject prefab = Resources.Load<GameObject>("Unlocks/Unlock3");
        GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        instance.transform.SetParent(MAINCANVASgameObject.transform, false);
        PlayerPrefs.SetInt("Unlock3", 1);
        PlayerPrefs.SetInt("CharactersUnlocked", (PlayerPrefs.GetInt("CharactersUnlocked") + 1));

        SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_2");
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// Make a link to facebook, unlock something
    /// </summary>
    public void facebookButton()
    {
        Application.OpenURL("https://www.facebook.com/examplegame");

        if (PlayerPrefs.GetInt("Unlock2") == 0)
        {
            StartCoroutine(facebookEnum());
        }
    }

    /// <summary>
    /// Play the unlock sound, unlock a character and grant its achievement
    /// </summary>
    /// <returns>wait a fifth of a second, do the above actions</returns>
    IEnumerator facebookEnum()
    {
        yield return new WaitForSeconds(.2f);
        // Recheck after the wait, so overlapping presses grant Unlock2 only once.
        if (PlayerPrefs.GetInt("Unlock2") != 0) yield break;
        AUDIOgameObject.GetComponent<PlaySoundsSlow>().NewUnlockSound();
        GameObject prefab = Resources.Load<GameObject>("Unlocks/Unlock2");
        GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        instance.transform.SetParent(MAINCANVASgameObject.transform, false);
        PlayerPrefs.SetInt("Unlock2", 1);
        PlayerPrefs.SetInt("CharactersUnlocked", (PlayerPrefs.GetInt("CharactersUnlocked") + 1));

        SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_1");
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// Make a link to youtube, unlock something
    /// </summary>
    public void youtubeButton()
    {
        Application.OpenURL("https://www.youtube.com/subscription_center?add_user=example_creator");
        if(PlayerPrefs.GetInt("Unlock25") == 0)
        {
            StartCoroutine(youtubeEnum());
        }
    }

    /// <summary>
    /// Play the unlock sound, unlock a character and grant its achievement
    /// </summary>
    /// <returns>wait a fifth of a second, do the above actions</returns>
    IEnumerator youtubeEnum()
    {
        yield return new WaitForSeconds(.2f);
        // Recheck after the wait, so overlapping presses grant Unlock25 only once.
        if (PlayerPrefs.GetInt("Unlock25") != 0) yield break;
        AUDIOgameObject.GetComponent<PlaySoundsSlow>().NewUnlockSound();
        GameObject prefab = Resources.Load<GameObject>("Unlocks/Unlock25");
        GameObject instance = Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        instance.transform.SetParent(MAINCANVASgameObject.transform, false);
        PlayerPrefs.SetInt("Unlock25", 1);
        PlayerPrefs.SetInt("CharactersUnlocked", (PlayerPrefs.GetInt("CharactersUnlocked") + 1));

        // Achievement keys do not follow the unlock numbers (Unlock25 pairs with
        // NEW_ACHIEVEMENT_1_4), so each pairing lives only in its coroutine.
        SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_4");
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// Toggle audio on or off and swap the audio sprite
    /// </summary>
    public void audioBtn()
    {
        // soundOn, the sprite and the "mute" key change together: turning off stores 1 and pauses
        // the listener, turning on stores 0 and resumes it.
        if (soundOn)
        {
            soundOn = false;
            images.sprite = audioOFF;
            PlayerPrefs.SetInt("mute", 1);              //remember that the sound is off
            AudioListener.pause = true;                 
        }
        else
        {
            soundOn = true;
            images.sprite = audioON;
            AudioListener.pause = false;               //remember that the sound is on
            PlayerPrefs.SetInt("mute", 0);
        }
    }

    /// <summary>
    /// Go to the level select from the main menu
    /// </summary>
    public void PlayButton()
    {
        // A missing "orientation" key reads as 0 and picks "levelscanvas"; any other value picks
        // the landscape prefab.
        if (PlayerPrefs.GetInt("orientation") == 0)
        {
            // Destroy takes effect at the end of the frame, so the rest of this method still runs
            // after the canvas is marked for removal.
            Destroy(MAINCANVASgameObject);
            GameObject prefab = Resources.Load<GameObject>("levelscanvas");
            Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        }
        else
        {
            Destroy(MAINCANVASgameObject);
            GameObject prefab = Resources.Load<GameObject>("levelscanvaslandscape");
            Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        }
        // A skin picked in the menu preview is saved only when CustomizeButtonsMM marks it both
        // changed and playable. For example, skinNumber 3 with both flags set writes
        // CurrentCharacter = 3 and copies 3 into CustomizeButtons.skinNumber.
        if (CustomizeButtonsMM.changedSomething == true && CustomizeButtonsMM.canPlay == true)
        {
            PlayerPrefs.SetInt("CurrentCharacter", CustomizeButtonsMM.skinNumber);
            CustomizeButtons.skinNumber = CustomizeButtonsMM.skinNumber;
        }
    }

    public void CustomizeAll()
    {
        // Both branches load the same "customizeall" prefab; orientation 0 also forces the screen
        // to LandscapeLeft.
        if (PlayerPrefs.GetInt("orientation") == 0)
        {
            Destroy(MAINCANVASgameObject);
            GameObject prefab = Resources.Load<GameObject>("customizeall");
            Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
            Screen.orientation = ScreenOrientation.LandscapeLeft;
        }
        else
        {
            Destroy(MAINCANVASgameObject);
            GameObject prefab = Resources.Load<GameObject>("customizeall");
            Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        }
    }



    /// <summary>
    /// SWITCH TO THE CHARACTER SELECTION CANVAS
    /// </summary>
    public void CustomizeButton()
    {                           
        // Both branches load "characterselectlandscape". Only orientation 0 forces LandscapeLeft,
        // and only the other branch saves a pending skin choice the way PlayButton does.
        if (PlayerPrefs.GetInt("orientation") == 0)
        {
            Destroy(MAINCANVASgameObject);
            GameObject prefab = Resources.Load<GameObject>("characterselectlandscape");
            Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);    
            Screen.orientation = ScreenOrientation.LandscapeLeft;
        }
        else
        {
            Destroy(MAINCANVASgameObject);
            GameObject prefab = Resources.Load<GameObject>("characterselectlandscape");
            Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
            if (CustomizeButtonsMM.changedSomething == true && CustomizeButtonsMM.canPlay == true)
            {
                PlayerPrefs.SetInt("CurrentCharacter", CustomizeButtonsMM.skinNumber);
                CustomizeButtons.skinNumber = CustomizeButtonsMM.skinNumber;

            }
        }
    }

    public void CustomizeExtras()
    {
        // Same orientation rule as PlayButton: 0 or a missing key picks "characterextras",
        // anything else the landscape prefab.
        if(PlayerPrefs.GetInt("orientation") == 0)
        {
            Destroy(MAINCANVASgameObject);
            GameObject prefab = Resources.Load<GameObject>("characterextras");
            Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        }
        else
        {
            Destroy(MAINCANVASgameObject);
            GameObject prefab = Resources.Load<GameObject>("characterextraslandscape");
            Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        }
    }

    public void CustomizeTextures()
    {
        // Same orientation rule: 0 or a missing key picks the plain texture-customize prefab,
        // anything else the landscape one.
        if(PlayerPrefs.GetInt("orientation") == 0)
        {
            Destroy(MAINCANVASgameObject); 
            GameObject prefab = Resources.Load<GameObject>("charactertexturecustomize");
            Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        }
        else
        {
            Destroy(MAINCANVASgameObject);
            GameObject prefab = Resources.Load<GameObject>("charactertexturecustomizelandscape");
            Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
        }
    }

    /// <summary>
    /// Destroy the main menu canvas and place the options canvas
    /// </summary>
    public void OptionsButton()
    {
        // Options uses one prefab whatever the orientation.
        Destroy(MAINCANVASgameObject);
        GameObject prefab = Resources.Load<GameObject>("optionscanvas");
        Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
    }

    /// <summary>
    /// Go to the trophy room
    /// </summary>
    public void TrophyRoom()
    {
        // Build index 2; like MainMenu, this depends on scene order in the build settings.
        SceneManager.LoadScene(2);
    }

    /// <summary>
    /// Displays new featured level icon if any new levels are found
    /// </summary>
    /// <param name="newFeaturedLevels"></param>
    /// <param name="convertedIDs"></param>
    void ToggleNewFeaturedIconDisplay(bool newFeaturedLevels, List<int> convertedIDs)
    {
        // The ID list is not used; only the bool decides whether the icon shows.
        newFeaturedIcon.SetActive(newFeaturedLevels);
    }
}
