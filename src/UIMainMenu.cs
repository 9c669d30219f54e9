/*
 * Runs the main menu. Buttons either open an external page, replace the main canvas with another
 * canvas loaded from Resources, or load the "Level Editor" scene. The editor scene loads only
 * after the disclaimer has been accepted once, and that acceptance is saved in PlayerPrefs. The
 * static inDisclaimerBool records whether the disclaimer panel is open, and Update uses it to send
 * each gamepad button either to a disclaimer action or to a menu action. Start shows the
 * controller-button hints when a joystick is connected and asks the server manager about new
 * featured levels. The callback stores the featured IDs, and FeaturedButton later hands them to
 * the featured screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class UIMainMenu : MonoBehaviour
{
    private const string DefaultLevelName = "Level";

    [SerializeField] private List<Button> mainMenuButtons;

    [SerializeField] private GameObject loadingMessage;

    public GameObject DisclaimerGO;
    public GameObject newFeaturedIcon;

    /// <summary>
    /// Because this flag is static, every instance shares it and it outlives scene loads.
    /// CreateLevel and ViewLevel set it when they open the panel, and the disclaimer actions clear
    /// it.
    /// </summary>
    public static bool inDisclaimerBool;

    public GameObject MAINCANVASgameObject;

    public GameObject A;
    public GameObject B;
    public GameObject X;
    public GameObject Y;
    public GameObject LeftBumper;
    public GameObject RightBumper;
    public GameObject A2;
    public GameObject B2;
    public GameObject X2;
    public GameObject Y2;

    /// <summary>
    /// This stays null until the server callback runs, so pressing Featured before then passes null
    /// to the featured screen.
    /// </summary>
    private List<int> currentFeaturedIDs;

    public void LevelEditorGuideButton()
    {
        Application.OpenURL("https://youtu.be/qfihG7ywbs8");
    }

    /// <summary>
    /// Only the panel and the flag change here, not PlayerPrefs. The next CreateLevel or ViewLevel
    /// therefore shows the disclaimer again.
    /// </summary>
    public void CloseDisclaimer()
    {

        DisclaimerGO.SetActive(false);

        if (inDisclaimerBool == true)
        {
            inDisclaimerBool = false;
        }

    }

    public void AcceptDisclaimer()
    {
        DisclaimerGO.SetActive(false);

        // Saving 1 here makes the checks in CreateLevel and ViewLevel pass from now on, so later
        // presses go straight to the editor.
        PlayerPrefs.SetInt("AcceptDisclaimer", 1);

        StartCoroutine(LaunchLevelEditor());

        inDisclaimerBool = false;
    }

    public void DisclaimerButton()
    {
        Application.OpenURL("http://www.studio.example/disclaimer.html");
    }

    public void PrivacyPolicyButton()
    {
        Application.OpenURL("http://www.studio.example/dashy-square-privacy-policy.html");
    }

    public void RecentlyDownloaded()
    {

        // The current main canvas is destroyed before its replacement is spawned, so only one menu
        // canvas is shown. Every canvas swap in this class uses the same spawn position, (0, 1.1,
        // -3.9).
        Destroy(MAINCANVASgameObject);

        GameObject go2 = Resources.Load("recentlydownloadedcanvas") as GameObject;


        GameObject canvas = Instantiate(go2, new Vector3(0f, 1.1f, -3.9f), transform.rotation);
    }

    public void CreateLevel()
    {
        // The creation flag is set before the disclaimer check, so it is already in place when the
        // editor scene loads, either now or later through AcceptDisclaimer. PlayerPrefs.GetInt
        // returns 0 for a missing key, so on a first run the disclaimer is shown.
        ManagerBehaviour<GameManager>.Instance.SetLevelCreationFlag(true);

        if (PlayerPrefs.GetInt("AcceptDisclaimer") == 1)
        {
            StartCoroutine(LaunchLevelEditor());
        }
        else
        {
            inDisclaimerBool = true;
            DisclaimerGO.SetActive(true);
        }
    }

    public void ViewLevel()
    {
        // This is the same path as CreateLevel, but it clears the creation flag so the editor
        // opens in view mode.
        ManagerBehaviour<GameManager>.Instance.SetLevelCreationFlag(false);

        if (PlayerPrefs.GetInt("AcceptDisclaimer") == 1)
        {
            StartCoroutine(LaunchLevelEditor());
        }
        else
        {
            inDisclaimerBool = true;
            DisclaimerGO.SetActive(true);
        }
    }

    private IEnumerator LaunchLevelEditor()
    {
        // The loading message stays visible while the coroutine yields once per frame until the
        // async scene load reports done.
        loadingMessage.SetActive(true);
        AsyncOperation loadingOperation = SceneManager.LoadSceneAsync("Level Editor");
        while (!loadingOperation.isDone) { yield return null; }
    }

    public void BackButton()
    {
        // An orientation preference of 0 also forces portrait. Otherwise the same canvas swap
        // happens with the screen orientation left as it is.
        if (PlayerPrefs.GetInt("orientation") == 0)
        {
            Destroy(MAINCANVASgameObject);

            GameObject go2 = Resources.Load("customizeall") as GameObject;

            GameObject canvas = Instantiate(go2, new Vector3(0f, 1.1f, -3.9f), transform.rotation);

            Screen.orientation = ScreenOrientation.Portrait;
        }
        else
        {
            Destroy(MAINCANVASgameObject);

            GameObject go2 = Resources.Load("customizeall") as GameObject;

            GameObject canvas = Instantiate(go2, new Vector3(0f, 1.1f, -3.9f), transform.rotation);
        }
    }

    public void SearchButton()
    {
        Destroy(MAINCANVASgameObject);

        GameObject go2 = Resources.Load("searchcanvas") as GameObject;

        GameObject canvas = Instantiate(go2, new Vector3(0f, 1.1f, -3.9f), transform.rotation);
    }

    public void FeaturedButton()
    {
        Destroy(MAINCANVASgameObject);

        GameObject go2 = Resources.Load("featuredcanvas") as GameObject;

        GameObject canvas = Instantiate(go2, new Vector3(0f, 1.1f, -3.9f), transform.rotation);
        // The featured screen receives whatever ID list the server callback last stored.
        FeaturedMainMenu featuredScreen = canvas.GetComponent<FeaturedMainMenu>();
        featuredScreen.SaveFeaturedIDList(currentFeaturedIDs);
    }

    /// <summary>
    /// The server manager calls this back. The list is copied, so later changes to the caller's
    /// list do not reach currentFeaturedIDs.
    /// </summary>
    private void ToggleNewFeaturedIconDisplay(bool newFeaturedLevels, List<int> convertedIDs)
    {
        currentFeaturedIDs = new List<int>(convertedIDs);

        newFeaturedIcon.SetActive(newFeaturedLevels);
    }

    private void Start()
    {
        currentFeaturedIDs = null;

        // A non-empty joystick name array counts as a connected controller, and all ten
        // button-hint icons are then shown.
        if (Input.GetJoystickNames().Length > 0)
        {
            A.SetActive(true);
            B.SetActive(true);
            X.SetActive(true);
            Y.SetActive(true);
            LeftBumper.SetActive(true);
            RightBumper.SetActive(true);
            A2.SetActive(true);
            B2.SetActive(true);
            X2.SetActive(true);
            Y2.SetActive(true);
        }

        ManagerBehaviour<ServerManager>.Instance.CheckForNewFeaturedLevels(ToggleNewFeaturedIconDisplay);
    }

    private void Update()
    {
        //Controls
        if (Input.GetJoystickNames().Length > 0)
        {
            // A and B return at once because the disclaimer calls clear inDisclaimerBool. Without
            // the return, the same press would fall through to the checks below and also trigger
            // BackButton or FeaturedButton. X and Y only open pages and leave the flag set, so
            // they need no return.
            if (Input.GetButtonDown("BButton") && inDisclaimerBool) { CloseDisclaimer(); return; }

            if (Input.GetButtonDown("AButton") && inDisclaimerBool) { AcceptDisclaimer(); return; }

            if (Input.GetButtonDown("XButton") && inDisclaimerBool) { DisclaimerButton(); }

            if (Input.GetButtonDown("YButton") && inDisclaimerBool) { PrivacyPolicyButton(); }

            // When the disclaimer is closed, the face buttons and bumpers map to the menu actions
            // instead.
            if (Input.GetButtonDown("BButton") && !inDisclaimerBool) { BackButton(); }

            if (Input.GetButtonDown("AButton") && !inDisclaimerBool) { FeaturedButton(); }

            if (Input.GetButtonDown("XButton") && !inDisclaimerBool) { CreateLevel(); }

            if (Input.GetButtonDown("YButton") && !inDisclaimerBool) { ViewLevel(); }

            if (Input.GetButtonDown("RightBumper") && !inDisclaimerBool) { RecentlyDownloaded(); }

            if (Input.GetButtonDown("LeftBumper") && !inDisclaimerBool) { SearchButton(); }

        }

    }

}
