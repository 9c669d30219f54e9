/*
 * Runs a level-select screen. A static slot number from 1 to 21 is stepped by arrow keys,
 * on-screen buttons or joystick bumpers, and each step redraws the preview image and the active
 * canvas; slot 21 is a coming-soon page. Up, Space or the joystick Start button dispatches to the
 * LevelN method for the current slot, which sets static flags on other classes and starts a
 * coroutine that plays the saved play-button effect, waits one second and loads that level's
 * scene. Two flags gate the flow: startedGame stops redraws and the return to menu once a level is
 * chosen, and gameStarted stops a second launch. An orientation toggle saves its choice to
 * PlayerPrefs, and ReturnToMenu reads that value to pick the portrait or landscape menu prefab.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Level-select behaviour whose public fields are wired in the Inspector; the methods reach the
/// screen's objects only through those fields and a few static flags on other classes.
/// </summary>
public class TSUIButtons : MonoBehaviour
{
    /// <summary>
    /// Static, so all instances share it and it outlives scene loads; Awake resets it to 1. Values
    /// 1 to 20 name levels and 21 the coming-soon slot, and RightButton and LeftButton keep it
    /// inside 1..21 by wrapping at both ends.
    /// </summary>
    public static int levelNumber = 1;
    public Animation anim01level01;
    /// <summary>
    /// Set by every LevelN method once a level is chosen. While it is true, arrow steps still
    /// change levelNumber but no longer redraw the canvases, and ReturnToMenu does nothing; nothing
    /// in this class sets it back to false.
    /// </summary>
    bool startedGame;

    /// <summary>
    /// Awake shows A and B together with the two bumper objects when a joystick is found, and
    /// LevelsButton toggles A again on slots 1 and 21.
    /// </summary>
    public GameObject A;
    public GameObject B;
    public GameObject RightBumper;
    public GameObject LeftBumper;

    /// <summary>
    /// Holds the clips playbutton00 to playbutton05; each LevelNEnum picks one by the saved
    /// CurrentPlaySound value.
    /// </summary>
    public Animation playLevelAnim;

    /// <summary>
    /// Static; Awake sets it to false, and no other code in this class reads or writes it.
    /// </summary>
    public static bool canPlay;
    /// <summary>
    /// PB01, PB011 and PB012 are revealed in turn by PB01Enum, and PB02 and PB021 by PB02Enum, as
    /// part of the play-button effect.
    /// </summary>
    public GameObject PB01;

    public GameObject PB011;

    public GameObject PB012;

    public GameObject PB02;
    public GameObject PB021;


    /// <summary>
    /// Of these play-button fields, only level1PlayButton is used in this class: Level1Enum hides
    /// it when level 1 is launched.
    /// </summary>
    public GameObject level1PlayButton;
    public GameObject level2PlayButton;
    public GameObject level3PlayButton;
    public GameObject level4PlayButton;
    public GameObject level5PlayButton;
    public GameObject level6PlayButton;
    public GameObject level7PlayButton;
    public GameObject level8PlayButton;
    public GameObject level9PlayButton;
    public GameObject level10PlayButton;
    public GameObject level11PlayButton;
    public GameObject level12PlayButton;
    public GameObject level13PlayButton;
    public GameObject level14PlayButton;
    public GameObject level15PlayButton;
    public GameObject level16PlayButton;
    public GameObject level17PlayButton;
    public GameObject level18PlayButton;
    public GameObject level19PlayButton;
    public GameObject level20PlayButton;

    /// <summary>
    /// Canvases for slot 21 (comingSoonCanvas) and slots 1 to 20. LevelsButton turns the current
    /// one on and only its two neighbours off, which is enough because levelNumber only moves by
    /// one step at a time.
    /// </summary>
    public GameObject comingSoonCanvas;
    public GameObject level1Canvas;
    public GameObject level2Canvas;
    public GameObject level3Canvas;
    public GameObject level4Canvas;
    public GameObject level5Canvas;
    public GameObject level6Canvas;
    public GameObject level7Canvas;
    public GameObject level8Canvas;
    public GameObject level9Canvas;
    public GameObject level10Canvas;
    public GameObject level11Canvas;
    public GameObject level12Canvas;
    public GameObject level13Canvas;
    public GameObject level14Canvas;
    public GameObject level15Canvas;
    public GameObject level16Canvas;
    public GameObject level17Canvas;
    public GameObject level18Canvas;
    public GameObject level19Canvas;
    public GameObject level20Canvas;

    /// <summary>
    /// LEVELIMAGEgameObject carries the ChangeLevelImage component that is fetched on every redraw;
    /// LEVELSgameObject carries PlaySoundsSlow and is the object ReturnToMenu destroys.
    /// </summary>
    public GameObject LEVELIMAGEgameObject;
    public GameObject LEVELSgameObject;

    /// <summary>
    /// Played on every step left or right, even after a level has been chosen and redraws have
    /// stopped.
    /// </summary>
    public Animation leftButton;
    public Animation rightButton;

    public Sprite everyplayON;
    public Sprite everyplayOFF;
    public Button orientationButton;
    /// <summary>
    /// Image whose sprite orientationBtn swaps between portraitSprite and landscapeSprite.
    /// </summary>
    public Image images2;

    public Sprite portraitSprite;
    public Sprite landscapeSprite;

    /// <summary>
    /// Starts false and is not loaded from PlayerPrefs here. As a result, the first orientationBtn
    /// press in a session picks portrait and saves 0, whatever was stored before.
    /// </summary>
    bool orientationBool;


    /// <summary>
    /// Set as the first statement of each LevelNEnum. StartCoroutine runs a coroutine synchronously
    /// up to its first yield, so the flag is already true when LevelN returns; every later LevelN
    /// call is then ignored, and a repeated press cannot start a second scene load.
    /// </summary>
    bool gameStarted;


    /// <summary>
    /// Reveals three objects on a timed schedule: PB01 at once, PB011 after 0.2 s and PB012 after
    /// 0.5 s in total. All three appear inside the one-second wait before the level scene loads. It
    /// is started only for CurrentPlaySound 1.
    /// </summary>
    IEnumerator PB01Enum()
    {
        PB01.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        PB011.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        PB012.SetActive(true);

    }

    /// <summary>
    /// Shows PB02 at once and PB021 after 0.5 s. It is started only for CurrentPlaySound 2, and it
    /// finishes before the scene loads at the 1 s mark.
    /// </summary>
    IEnumerator PB02Enum()
    {
        PB02.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        PB021.SetActive(true);
    }

    /// <summary>
    /// Flips between the two orientations and updates the icon, the saved value and
    /// Screen.orientation in the same branch, so the three stay in step. Example: on a fresh start
    /// orientationBool is false, so the first press picks portrait and stores 0, and the second
    /// press picks landscape and stores 1.
    /// </summary>
    public void orientationBtn()
    {
        if (orientationBool)
        {
            orientationBool = false;
            images2.sprite = landscapeSprite;
            // 1 stands for landscape. ReturnToMenu loads the landscape menu for any saved value
            // other than 0.
            PlayerPrefs.SetInt("orientation", 1);
            Screen.orientation = ScreenOrientation.LandscapeLeft;
        }
        else
        {
            orientationBool = true;
            images2.sprite = portraitSprite;
            // 0 stands for portrait. PlayerPrefs.GetInt also returns 0 for a key that was never
            // saved, so a missing key likewise leads to the portrait menu.
            PlayerPrefs.SetInt("orientation", 0);
            Screen.orientation = ScreenOrientation.Portrait;
        }
    }

    /// <summary>
    /// Opens an external web page through Application.OpenURL; nothing on this screen changes.
    /// </summary>
    public void DownloadMusic()
    {
        Application.OpenURL("https://www.music-site.example/songs.html");
    }

    /// <summary>
    /// Loads scene build index 2 at once. Unlike level launches, it has no play effect, no
    /// one-second delay and no check of startedGame or gameStarted.
    /// </summary>
    public void TrophyRoom()
    {
        SceneManager.LoadScene(2);
    }

    public void RightButton()
    {
        // Wrap to the first slot: 21 is first reduced to 0 so the increment below lands on 1. Any
        // other value n becomes n+1, so 20 moves to 21, the coming-soon slot.
        if (levelNumber == 21)
        {
            levelNumber -= 21;
        }
        levelNumber++;
        rightButton.Play();
        // Once a level is chosen the slot number still changes, but the canvases and image stay as
        // they were because the redraw is skipped.
        if (!startedGame)
        {
            LevelsButton();
        }
    }

    public void LeftButton()
    {
        // Mirror of RightButton: 1 is first raised to 22 so the decrement below lands on 21. Any
        // other n becomes n-1, so 21 moves back to 20.
        if (levelNumber == 1)
        {
            levelNumber += 21;
        }
        levelNumber--;
        leftButton.Play();
        if (!startedGame)
        {
            LevelsButton();
        }
    }

    /// <summary>
    /// Redraws the screen for levelNumber. It asks ChangeLevelImage for that slot's picture,
    /// activates the slot's canvas and deactivates the canvases of the two neighbouring slots. This
    /// relies on the previous redraw having been for an adjacent slot. The wrap cases are covered:
    /// slot 1 clears 2 and 21, slot 20 clears 19 and 21, and slot 21 clears 20 and 1. A value
    /// outside 1..21 matches no branch and changes nothing.
    /// </summary>
    public void LevelsButton()
    {

        if (levelNumber == 1) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level1Image();
            level1Canvas.SetActive(true);
            level2Canvas.SetActive(false);
            comingSoonCanvas.SetActive(false);
            // With a joystick present, A is turned on again when slot 1 is reached, after slot 21
            // may have hidden it; the other slots leave A as it is.
            if (Input.GetJoystickNames().Length > 0)
            {
                A.SetActive(true);
            }
        }
        if (levelNumber == 2) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level2Image();
            level1Canvas.SetActive(false);
            level2Canvas.SetActive(true);
            level3Canvas.SetActive(false);
        }
        if (levelNumber == 3) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level3Image();
            level2Canvas.SetActive(false);
            level3Canvas.SetActive(true);
            level4Canvas.SetActive(false);
        }
        if (levelNumber == 4) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level4Image();
            level3Canvas.SetActive(false);
            level4Canvas.SetActive(true);
            level5Canvas.SetActive(false);
        }
        if (levelNumber == 5) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level5Image();
            level4Canvas.SetActive(false);
            level5Canvas.SetActive(true);
            level6Canvas.SetActive(false);
        }
        if (levelNumber == 6)
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level6Image();
            level5Canvas.SetActive(false);
            level6Canvas.SetActive(true);
            level7Canvas.SetActive(false);
        }
        if (levelNumber == 7)
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level7Image();
            level6Canvas.SetActive(false);
            level7Canvas.SetActive(true);
            level8Canvas.SetActive(false);
        }
        if (levelNumber == 8) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level8Image();
            level7Canvas.SetActive(false);
            level8Canvas.SetActive(true);
            level9Canvas.SetActive(false);
        }
        if (levelNumber == 9) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level9Image();
            level8Canvas.SetActive(false);
            level9Canvas.SetActive(true);
            level10Canvas.SetActive(false);
        }
        if (levelNumber == 10) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level10Image();
            level9Canvas.SetActive(false);
            level10Canvas.SetActive(true);
            level11Canvas.SetActive(false);
        }
        if (levelNumber == 11) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level11Image();
            level10Canvas.SetActive(false);
            level11Canvas.SetActive(true);
            level12Canvas.SetActive(false);
        }
        if (levelNumber == 12) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level12Image();
            level11Canvas.SetActive(false);
            level12Canvas.SetActive(true);
            level13Canvas.SetActive(false);
        }
        if (levelNumber == 13) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level13Image();
            level12Canvas.SetActive(false);
            level13Canvas.SetActive(true);
            level14Canvas.SetActive(false);
        }
        if (levelNumber == 14) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level14Image();
            level13Canvas.SetActive(false);
            level14Canvas.SetActive(true);
            level15Canvas.SetActive(false);
        }
        if (levelNumber == 15) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level15Image();
            level14Canvas.SetActive(false);
            level15Canvas.SetActive(true);
            level16Canvas.SetActive(false);
        }
        if (levelNumber == 16)
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level16Image();
            level15Canvas.SetActive(false);
            level16Canvas.SetActive(true);
            level17Canvas.SetActive(false);
        }
        if (levelNumber == 17) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level17Image();
            level16Canvas.SetActive(false);
            level17Canvas.SetActive(true);
            level18Canvas.SetActive(false);
        }
        if (levelNumber == 18) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level18Image();
            level17Canvas.SetActive(false);
            level18Canvas.SetActive(true);
            level19Canvas.SetActive(false);
        }
        if (levelNumber == 19) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level19Image();
            level18Canvas.SetActive(false);
            level19Canvas.SetActive(true);
            level20Canvas.SetActive(false);
        }
        if (levelNumber == 20) 
        {
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().Level20Image();
            level19Canvas.SetActive(false);
            level20Canvas.SetActive(true);
            // Covers the step back from slot 21, whose canvas would otherwise stay active.
            comingSoonCanvas.SetActive(false);
        }
        // The coming-soon slot has no level behind it. Update has no branch for 21, so Up, Space
        // or Start do nothing while it is shown.
        if (levelNumber == 21) 
        {
            // A is hidden only when a joystick is present, the same condition under which Awake
            // showed it.
            if (Input.GetJoystickNames().Length > 0)
            {
                A.SetActive(false);
            }
            LEVELIMAGEgameObject.GetComponent<ChangeLevelImage>().LevelComingSoonImage();
            level20Canvas.SetActive(false);
            level1Canvas.SetActive(false);
            comingSoonCanvas.SetActive(true);
        }
    }

    /// <summary>
    /// Leaves the level-select screen: it destroys LEVELSgameObject and spawns a menu prefab loaded
    /// from a Resources folder at a fixed position, using this object's rotation. It does nothing
    /// once startedGame is set, so choosing a level disables the way back.
    /// </summary>
    public void ReturnToMenu()
    {
        if (!startedGame)
        {
            Destroy(LEVELSgameObject);
            // The saved orientation picks the prefab: 0 or a missing key gives maincanvas, and any
            // other value gives mainlandscapecanvas.
            if (PlayerPrefs.GetInt("orientation") == 0)
            {
                GameObject mainMenuClone = Resources.Load("maincanvas") as GameObject;
                // Both branches use the same position and rotation, so only the prefab differs
                // between orientations.
                Instantiate(mainMenuClone, new Vector3(0, 1.1f, -3.9f), transform.rotation);
            }
            else
            {
                GameObject mainMenuClone = Resources.Load("mainlandscapecanvas") as GameObject;
                Instantiate(mainMenuClone, new Vector3(0, 1.1f, -3.9f), transform.rotation);
            }
        }
    }


    // Use this for initialization
    void Awake()
    {
        // Checks for controllers once, when the object wakes: if GetJoystickNames reports any
        // entry, the four prompt objects are shown. Update polls the joystick list every frame for
        // input, but these objects are turned on only here.
        if (Input.GetJoystickNames().Length > 0)
        {
            A.SetActive(true);
            B.SetActive(true);
            LeftBumper.SetActive(true);
            RightBumper.SetActive(true);
        }
        // Resets the shared slot so each load of this screen starts at level 1, whatever was
        // selected before. No redraw follows, so the screen shows slot 1 only if the scene's
        // starting canvas and image already match it.
        levelNumber = 1;
        canPlay = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Keyboard navigation is always polled, whether or not a joystick is connected.
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            RightButton();
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            LeftButton();
        }

        // Up or Space launches the current slot's level. The checks are separate ifs, but LevelN
        // never changes levelNumber, so at most one of them fires; slot 21 matches none.
        if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.Space))
        {
            if (levelNumber == 1)
            {
                Level1();
            }
            if (levelNumber == 2)
            {
                Level2();
            }
            if (levelNumber == 3)
            {
                Level3();
            }
            if (levelNumber == 4)
            {
                Level4();
            }
            if (levelNumber == 5)
            {
                Level5();
            }
            if (levelNumber == 6)
            {
                Level6();
            }
            if (levelNumber == 7)
            {
                Level7();
            }
            if (levelNumber == 8)
            {
                Level8();
            }
            if (levelNumber == 9)
            {
                Level9();
            }
            if (levelNumber == 10)
            {
                Level10();
            }
            if (levelNumber == 11)
            {
                Level11();
            }
            if (levelNumber == 12)
            {
                Level12();
            }
            if (levelNumber == 13)
            {
                Level13();
            }
            if (levelNumber == 14)
            {
                Level14();
            }
            if (levelNumber == 15)
            {
                Level15();
            }
            if (levelNumber == 16)
            {
                Level16();
            }
            if (levelNumber == 17)
            {
                Level17();
            }
            if (levelNumber == 18)
            {
                Level18();
            }
            if (levelNumber == 19)
            {
                Level19();
            }
            if (levelNumber == 20)
            {
                Level20();
            }
        }

        // Controller buttons are polled only while at least one joystick name is reported.
        // Input.GetButtonDown throws for a button name that is not defined in the Input Manager,
        // so StartButton, BButton, LeftBumper and RightBumper must exist there.
        if (Input.GetJoystickNames().Length > 0)
        {
            // Same level dispatch as the keyboard branch, triggered by the controller's Start
            // button.
            if (Input.GetButtonDown("StartButton"))
            {

                if (levelNumber == 1)
                {
                    Level1();
                }
                if (levelNumber == 2)
                {
                    Level2();
                }
                if (levelNumber == 3)
                {
                    Level3();
                }
                if (levelNumber == 4)
                {
                    Level4();
                }
                if (levelNumber == 5)
                {
                    Level5();
                }
                if (levelNumber == 6)
                {
                    Level6();
                }
                if (levelNumber == 7)
                {
                    Level7();
                }
                if (levelNumber == 8)
                {
                    Level8();
                }
                if (levelNumber == 9)
                {
                    Level9();
                }
                if (levelNumber == 10)
                {
                    Level10();
                }
                if (levelNumber == 11)
                {
                    Level11();
                }
                if (levelNumber == 12)
                {
                    Level12();
                }
                if (levelNumber == 13)
                {
                    Level13();
                }
                if (levelNumber == 14)
                {
                    Level14();
                }
                if (levelNumber == 15)
                {
                    Level15();
                }
                if (levelNumber == 16)
                {
                    Level16();
                }
                if (levelNumber == 17)
                {
                    Level17();
                }
                if (levelNumber == 18)
                {
                    Level18();
                }
                if (levelNumber == 19)
                {
                    Level19();
                }
                if (levelNumber == 20)
                {
                    Level20();
                }
            }
            // B asks to return to the menu; ReturnToMenu itself ignores the request once a level
            // is chosen.
            if (Input.GetButtonDown("BButton"))
            {
                ReturnToMenu();
            }
            // The bumpers step through slots exactly as the left and right arrow keys do.
            if (Input.GetButtonDown("LeftBumper"))
            {
                LeftButton();
            }
            if (Input.GetButtonDown("RightBumper"))
            {
                RightButton();
            }
        }
    }

    /// <summary>
    /// Each LevelN follows one pattern. If no launch is under way, it sets static flags on other
    /// classes, which persist across the scene change, marks startedGame and starts its coroutine.
    /// Level 1 raises Level1Script.Level1Bool.
    /// </summary>
    public void Level1()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level1Script.Level1Bool = true;
            StartCoroutine(Level1Enum());
        }
    }

    /// <summary>
    /// Launch sequence shared by all twenty levels. It marks gameStarted, clears
    /// DashPlayer.isEditorPiece and plays the clip and sound chosen by the saved CurrentPlaySound.
    /// Values 0 to 5 each have a branch; a missing key reads as 0, and any other value plays
    /// nothing. It then waits one second and loads the level scene. Level 1 alone also hides its
    /// play button.
    /// </summary>
    IEnumerator Level1Enum()
    {
        // Set before the first yield, so it blocks further LevelN calls from this frame on.
        gameStarted = true;
        // The flag ends up false whatever its earlier value; the check only skips a write that
        // would change nothing.
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }

        // Each else-if reads the key again. Nothing here writes it between reads, so every test
        // sees the same value.
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            // The reveal coroutine runs alongside this one, and its 0.5 s schedule ends before the
            // one-second wait below runs out.
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        // Hidden before the wait, so the button disappears while the effect plays rather than when
        // the scene changes.
        level1PlayButton.SetActive(false);
        // WaitForSeconds counts scaled time, so this delay stretches or stalls with
        // Time.timeScale.
        yield return new WaitForSeconds(1f);
        // Level 1 loads build index 3. Levels 1 to 19 follow the rule index = level + 2.
        SceneManager.LoadScene(3);
    }

    /// <summary>
    /// Same guard and flags as Level1, raising Level2Script.Level2Bool instead.
    /// </summary>
    public void Level2()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level2Script.Level2Bool = true;
            StartCoroutine(Level2Enum());
        }
    }

    /// <summary>
    /// Identical to Level1Enum except that no play button is hidden. It loads build index 4, that
    /// is 2 + 2.
    /// </summary>
    IEnumerator Level2Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }


        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(4);
    }


    /// <summary>
    /// Same launch pattern, raising the static Level3Script.Level3Bool before its coroutine starts.
    /// </summary>
    public void Level3()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level3Script.Level3Bool = true;
            StartCoroutine(Level3Enum());
        }
    }

    /// <summary>
    /// Level 3 loads build index 5 after the shared effect and the one-second wait.
    /// </summary>
    IEnumerator Level3Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(5);
    }

    /// <summary>
    /// Launches level 4 through the shared pattern, with Level4Script.Level4Bool as its flag.
    /// </summary>
    public void Level4()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level4Script.Level4Bool = true;
            StartCoroutine(Level4Enum());
        }
    }

    /// <summary>
    /// Level 4 loads build index 6; if CurrentPlaySound holds a value outside 0..5, only the wait
    /// and the load happen.
    /// </summary>
    IEnumerator Level4Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(6);
    }

    /// <summary>
    /// Launches level 5, raising Level5Script.Level5Bool; a second call while gameStarted is true
    /// returns at once.
    /// </summary>
    public void Level5()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level5Script.Level5Bool = true;
            StartCoroutine(Level5Enum());
        }
    }


    /// <summary>
    /// Level 5 loads build index 7 once the one-second wait ends.
    /// </summary>
    IEnumerator Level5Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(7);
    }

    /// <summary>
    /// Launches level 6 with Level6Script.Level6Bool; TimerScript.setTimer and
    /// DashPlayer.inPractice are set exactly as for every other level.
    /// </summary>
    public void Level6()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level6Script.Level6Bool = true;
            StartCoroutine(Level6Enum());
        }
    }


    /// <summary>
    /// Level 6 loads build index 8. CurrentPlaySound 1 or 2 also starts the matching reveal
    /// coroutine.
    /// </summary>
    IEnumerator Level6Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(8);
    }

    /// <summary>
    /// Launches level 7, raising Level7Script.Level7Bool.
    /// </summary>
    public void Level7()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level7Script.Level7Bool = true;
            StartCoroutine(Level7Enum());
        }
    }


    /// <summary>
    /// Level 7 loads build index 9 after the shared sequence.
    /// </summary>
    IEnumerator Level7Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(9);
    }

    /// <summary>
    /// Launches level 8, raising Level8Script.Level8Bool; startedGame is set here, so redraws and
    /// the return to menu stop from this call on.
    /// </summary>
    public void Level8()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level8Script.Level8Bool = true;
            StartCoroutine(Level8Enum());
        }
    }


    /// <summary>
    /// Level 8 loads build index 10.
    /// </summary>
    IEnumerator Level8Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(10);
    }

    /// <summary>
    /// Launches level 9, raising Level9Script.Level9Bool.
    /// </summary>
    public void Level9()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level9Script.Level9Bool = true;
            StartCoroutine(Level9Enum());
        }
    }


    /// <summary>
    /// Level 9 loads build index 11 after the one-second wait.
    /// </summary>
    IEnumerator Level9Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(11);
    }

    /// <summary>
    /// Launches level 10, raising Level10Script.Level10Bool.
    /// </summary>
    public void Level10()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level10Script.Level10Bool = true;
            StartCoroutine(Level10Enum());
        }
    }


    /// <summary>
    /// Level 10 loads build index 12. As with every level, the sound comes from the PlaySoundsSlow
    /// component on LEVELSgameObject.
    /// </summary>
    IEnumerator Level10Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(12);
    }

    /// <summary>
    /// Launches level 11, raising Level11Script.Level11Bool.
    /// </summary>
    public void Level11()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level11Script.Level11Bool = true;
            StartCoroutine(Level11Enum());
        }
    }


    /// <summary>
    /// Level 11 loads build index 13.
    /// </summary>
    IEnumerator Level11Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(13);
    }

    /// <summary>
    /// Launches level 12, raising Level12Script.Level12Bool.
    /// </summary>
    public void Level12()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level12Script.Level12Bool = true;
            StartCoroutine(Level12Enum());
        }
    }


    /// <summary>
    /// Level 12 loads build index 14 after the shared effect.
    /// </summary>
    IEnumerator Level12Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(14);
    }

    /// <summary>
    /// Launches level 13, raising Level13Script.Level13Bool.
    /// </summary>
    public void Level13()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level13Script.Level13Bool = true;
            StartCoroutine(Level13Enum());
        }
    }


    /// <summary>
    /// Level 13 loads build index 15.
    /// </summary>
    IEnumerator Level13Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(15);
    }

    /// <summary>
    /// Launches level 14, raising Level14Script.Level14Bool.
    /// </summary>
    public void Level14()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level14Script.Level14Bool = true;
            StartCoroutine(Level14Enum());
        }
    }


    /// <summary>
    /// Level 14 loads build index 16 after the one-second wait.
    /// </summary>
    IEnumerator Level14Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(16);
    }

    /// <summary>
    /// Launches level 15, raising Level15Script.Level15Bool.
    /// </summary>
    public void Level15()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level15Script.Level15Bool = true;
            StartCoroutine(Level15Enum());
        }
    }


    /// <summary>
    /// Level 15 loads build index 17.
    /// </summary>
    IEnumerator Level15Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(17);
    }

    /// <summary>
    /// Launches level 16, raising Level16Script.Level16Bool.
    /// </summary>
    public void Level16()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level16Script.Level16Bool = true;
            StartCoroutine(Level16Enum());
        }
    }


    /// <summary>
    /// Level 16 loads build index 18.
    /// </summary>
    IEnumerator Level16Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(18);
    }

    /// <summary>
    /// Launches level 17, raising Level17Script.Level17Bool.
    /// </summary>
    public void Level17()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level17Script.Level17Bool = true;
            StartCoroutine(Level17Enum());
        }
    }


    /// <summary>
    /// Level 17 loads build index 19.
    /// </summary>
    IEnumerator Level17Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(19);
    }

    /// <summary>
    /// Launches level 18, raising Level18Script.Level18Bool.
    /// </summary>
    public void Level18()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level18Script.Level18Bool = true;
            StartCoroutine(Level18Enum());
        }
    }


    /// <summary>
    /// Level 18 loads build index 20.
    /// </summary>
    IEnumerator Level18Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(20);
    }

    /// <summary>
    /// Launches level 19, raising Level19Script.Level19Bool.
    /// </summary>
    public void Level19()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level19Script.Level19Bool = true;
            StartCoroutine(Level19Enum());
        }
    }


    /// <summary>
    /// Level 19 loads build index 21, the last level that follows the level + 2 rule.
    /// </summary>
    IEnumerator Level19Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(21);
    }

    /// <summary>
    /// Launches level 20, the last slot that has a level, raising Level20Script.Level20Bool.
    /// </summary>
    public void Level20()
    {
        if (!gameStarted)
        {
            TimerScript.setTimer = true;
            startedGame = true;
            DashPlayer.inPractice = false;
            Level20Script.Level20Bool = true;
            StartCoroutine(Level20Enum());
        }
    }


    /// <summary>
    /// Same sequence as the other levels. Only the scene index differs from the pattern.
    /// </summary>
    IEnumerator Level20Enum()
    {
        gameStarted = true;
        if (DashPlayer.isEditorPiece)
        {
            DashPlayer.isEditorPiece = false;
        }
        if (PlayerPrefs.GetInt("CurrentPlaySound") == 0)
        {
            playLevelAnim.Play("playbutton00");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound00();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 1)
        {
            playLevelAnim.Play("playbutton01");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound01();
            StartCoroutine(PB01Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 2)
        {
            playLevelAnim.Play("playbutton02");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound02();
            StartCoroutine(PB02Enum());
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 3)
        {
            playLevelAnim.Play("playbutton03");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound03();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 4)
        {
            playLevelAnim.Play("playbutton04");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound04();
        }
        else if (PlayerPrefs.GetInt("CurrentPlaySound") == 5)
        {
            playLevelAnim.Play("playbutton05");
            LEVELSgameObject.GetComponent<PlaySoundsSlow>().ButtonSound05();
        }

        yield return new WaitForSeconds(1f);
        // Loads build index 27, not the 22 that the level + 2 rule used by levels 1 to 19 would
        // give. The index is used as it stands, so reordering scenes in the build settings must
        // keep level 20 at 27.
        SceneManager.LoadScene(27);
    }
}
