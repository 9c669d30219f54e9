/*
 * Runs the level editor screen. When LevelManager announces a new level, it binds to the active
 * CustomLevel and its LevelController, hands them the editor widgets and enters build mode. It
 * then shows or hides canvases as music-line generation, playtesting and verification start and
 * end. Button handlers switch between build and edit modes, run playtest play, pause and stop,
 * change the viewed layer and step the default obstacle scale. Editor settings such as the
 * PlayerPrefs decoration colors and the vehicle, ground and background choices are held here
 * behind getters and setters.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIEditorMode : MonoBehaviour
{
    #region Class Members

    /// <summary>
    ///     Reference to current LevelController
    /// </summary>
    private LevelController levelController = null;

    #endregion

    #region Editor Variables

    [Tooltip("Canvas for all main UI")]
    [SerializeField]
    private Canvas mainCanvas;

    [Tooltip("Canvas for level building UI")]
    [SerializeField]
    private GameObject buildUI;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject editUI;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject buttonBackgrounds;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject otherUI;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Slider cameraSlider;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject playtestButtonPanel;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject playtestButtonCanvas;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject verificiationButtonPanel;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject verificationButtonCanvas;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Slider musicLineSlider;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject musicLineHandle;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject musicTimelineLineContainer;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject cameraSliderLineContainer;

    /// <summary>
    ///     Reference to current CustomLevel
    /// </summary>
    private CustomLevel currentLevel = null;

    /// <summary>
    ///     Button to start/resume playtesting
    /// </summary>
    private Button playButton = null;

    /// <summary>
    ///     Button to pause playtesting
    /// </summary>
    private Button pauseButton = null;

    /// <summary>
    ///     Button to stop playtesting
    /// </summary>
    private Button stopButton = null;

    /// <summary>
    ///     Button to stop verification
    /// </summary>
    private Button verificationStopButton = null;

    private bool canManipulateObjects;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Text currentSongTime;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Text totalSongTime;

    /// <summary>
    /// Index into decorationColors, saved under the CurrentColorIndex key; it must lie in 0 to 6
    /// because the list always holds seven entries.
    /// </summary>
    private int currentColorIndex;

    /// <summary>
    /// Seven colors loaded in Awake from ColorSlot0 to ColorSlot6, with black filling any empty
    /// slot.
    /// </summary>
    private List<Color> decorationColors;

    [SerializeField]
    private SpikeRowDesignPairs spikeRowDesignPair;

    /// <summary>
    /// These three choices start at 0 in Awake and only change through their setters.
    /// </summary>
    private int vehicleChoice;

    private int groundChoice;

    private int whiteBGDesignChoice;

    /// <summary>
    /// Defaults to true in Awake.
    /// </summary>
    private bool endLevelAfterLine;

    private Sprite editorBG;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject buildModeButton;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject editModeButton;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private GameObject editorPool;

    [Tooltip("Box where the player can interact with the grid")]
    [SerializeField]
    private Image interactionPanel;

    [Tooltip("Box where the player can interact with the grid")]
    [SerializeField]
    private GameObject grid;

    /// <summary>
    /// Amount added or subtracted by each default-size step.
    /// </summary>
    [Tooltip("Box where the player can interact with the grid")]
    [SerializeField]
    private float sizeAdditive;

    /// <summary>
    /// Each bound is checked before the step is applied, so the size stops at the first value at or
    /// beyond it: with default 1, step 0.5 and max 2, the size goes 1 to 1.5 to 2, and then 2 &lt;
    /// 2 fails.
    /// </summary>
    [Tooltip("Box where the player can interact with the grid")]
    [SerializeField]
    private float minSize = 0.5f;

    [Tooltip("Box where the player can interact with the grid")]
    [SerializeField]
    private float maxSize = 2f;

    /// <summary>
    /// Reset to 1 on every Awake and not saved to PlayerPrefs.
    /// </summary>
    private float defaultSize;

    [SerializeField]
    private List<CanvasGroup> buttonContainers;

    [SerializeField]
    private List<GameObject> mobileCameraPanel;

    [SerializeField]
    private GameObject mobileCameraToggleButton;

    [SerializeField]
    private Sprite cameraPanelOnIcon;

    [SerializeField]
    private Sprite cameraPanelOffIcon;

    [SerializeField]
    private Text musicLineCounter;

    [SerializeField]
    private Text layerText;

    [SerializeField]
    private Text allLayersText;

    /// <summary>
    /// Screen handed in through SetGameOverScreenReference; this class destroys it when playtesting
    /// stops or resets for verification.
    /// </summary>
    private GameObject gameOverScreen;

    /// <summary>
    /// Shown when a playtest actually starts and hidden when it stops.
    /// </summary>
    public GameObject dashPlayerButton;

    /// <summary>
    /// Played only when a size step is accepted.
    /// </summary>
    public Animation defaultSizeAnim;

    #endregion

    #region Unity Methods

    /// <summary>
    /// Subscribes to LevelManager's static events, and OnDestroy removes each of these handlers
    /// again. It also loads the saved color slot and colors and resets the playtest buttons so that
    /// only play is usable.
    /// </summary>
    private void Awake()
    {
        // If there is no build UI, log an error
        if (!buildUI)
            Debug.LogError("A Canvas Renderer for Building is required for " + name + "!", gameObject);

        // If there is no edit UI, log an error
        if (!editUI)
            Debug.LogError("A Canvas Renderer for Editing is required for " + name + "!", gameObject);

        // Setup events
        LevelManager.OnLevelCreated += SetLevelController;
        LevelManager.OnLineGenerationStart += HideEditorUI;
        LevelManager.OnMusicLineMenuClose += ShowEditorUI;
        LevelManager.OnPlaytestStart += HideAllUI;
        LevelManager.OnPlaytestStop += ShowAllUI;
        LevelManager.OnVerificationStart += HidePlaytestButtonPanel;
        LevelManager.OnVerificationEnd += ShowPlaytestButtonPanel;

        // Initialize class members
        canManipulateObjects = false;
        gameOverScreen = null;

        // GetInt returns 0 for a missing key, so a first run selects slot 0.
        currentColorIndex = PlayerPrefs.GetInt("CurrentColorIndex");
        // Matches the level's unscaled size; the +/- steps move from here.
        defaultSize = 1f;

        // Get the playtest buttons
        playButton = playtestButtonPanel.transform.GetChild(0).GetComponent<Button>();
        // The panel's children must stay in the order play, pause, stop, because each button is
        // taken by child index.
        pauseButton = playtestButtonPanel.transform.GetChild(1).GetComponent<Button>();
        stopButton = playtestButtonPanel.transform.GetChild(2).GetComponent<Button>();

        // Get the verification button
        verificationStopButton = verificiationButtonPanel.transform.GetChild(0).GetComponent<Button>();

        // Set the button states
        ToggleButton(playButton.gameObject.GetComponent<CanvasGroup>(), true);
        // Before any playtest only play is usable.
        ToggleButton(pauseButton.gameObject.GetComponent<CanvasGroup>(), false);
        ToggleButton(stopButton.gameObject.GetComponent<CanvasGroup>(), false);

        // Create color array
        decorationColors = new List<Color>();

        // Populate color array
        for (var i = 0; i < 7; i++)
        {
            var j = i;
            // GetString returns an empty string for a missing key, and the check below turns that
            // into black.
            var prefName = string.Format("ColorSlot{0}", j);
            var colorString = PlayerPrefs.GetString(prefName);

            if (!string.IsNullOrEmpty(colorString))
            {
                // A slot holds floats joined by '|', so "0.2|0.5|1" gives R 0.2, G 0.5, B 1. Parts
                // after the third are ignored and alpha is always 1. Convert.ToSingle parses with
                // the current culture, and fewer than three parts throws, which ends Awake early.
                var colorValues = colorString.Split('|');

                var R = System.Convert.ToSingle(colorValues[0]);
                var G = System.Convert.ToSingle(colorValues[1]);
                var B = System.Convert.ToSingle(colorValues[2]);
                var A = 1f;

                var retrievedColor = new Color(R, G, B, A);

                decorationColors.Add(retrievedColor);
            }
            else
            {
                // Black keeps one entry per slot, so list indices line up with slot numbers.
                decorationColors.Add(Color.black);
            }
        }

        editorBG = null;

        // Every choice starts at 0.
        vehicleChoice = groundChoice = whiteBGDesignChoice = 0;
        endLevelAfterLine = true;

        // The mobile camera toggle is optional in the scene and starts hidden.
        if (mobileCameraToggleButton != null)
            mobileCameraToggleButton.SetActive(false);
    }

    /// <summary>
    /// Removes exactly the handlers Awake added, so a destroyed editor stops receiving
    /// LevelManager's static events.
    /// </summary>
    private void OnDestroy()
    {
        LevelManager.OnLevelCreated -= SetLevelController;
        LevelManager.OnLineGenerationStart -= HideEditorUI;
        LevelManager.OnMusicLineMenuClose -= ShowEditorUI;
        LevelManager.OnPlaytestStart -= HideAllUI;
        LevelManager.OnPlaytestStop -= ShowAllUI;
        LevelManager.OnVerificationStart -= HidePlaytestButtonPanel;
        LevelManager.OnVerificationEnd -= ShowPlaytestButtonPanel;
    }

    #endregion

    #region EventHandler

    /// <summary>
    /// Handles OnLevelCreated. Until it runs, currentLevel and levelController are null, so every
    /// handler that uses them depends on it. It applies the saved color, passes the grid and editor
    /// widgets to the level, then enters build mode.
    /// </summary>
    private void SetLevelController()
    {
        // Set the current level and controller
        currentLevel = LevelManager.Instance.GetActiveCreatedLevel();
        levelController = currentLevel.gameObject.GetComponent<LevelController>();

        // Set the currently selected color from save
        levelController.SetActiveObstacleColor(decorationColors[currentColorIndex]);

        // Set the grid reference
        currentLevel.SetGrid(grid);

        // Initialize the level's editor specific controller variables
        currentLevel.SetSpecificUI(
            musicLineSlider,
            musicLineHandle,
            musicTimelineLineContainer,
            cameraSliderLineContainer,
            currentSongTime,
            totalSongTime,
            interactionPanel,
            musicLineCounter);

        BuildMode();
    }

    /// <summary>
    /// Reverses HideEditorUI when the music-line menu closes, showing only the build or edit panel
    /// that matches the restored mode.
    /// </summary>
    private void ShowEditorUI()
    {
        playtestButtonCanvas.SetActive(true);
        buttonBackgrounds.SetActive(true);
        otherUI.SetActive(true);
        cameraSlider.gameObject.SetActive(true);

        // Called before the GetMode checks, so they read the restored mode rather than the
        // MusicLine mode set by HideEditorUI.
        levelController.RestoreCurrentEditorSpecificMode();

        buildUI.SetActive(levelController.GetMode() == LevelController.Mode.Build);
        editUI.SetActive(levelController.GetMode() == LevelController.Mode.Edit);
        editorPool.SetActive(true);
    }

    /// <summary>
    /// Handles playtest stop. HideAllUI hid only mainCanvas, so its inner panels come back in
    /// whatever state they had.
    /// </summary>
    private void ShowAllUI()
    {
        mainCanvas.gameObject.SetActive(true);

        levelController.RestoreCurrentEditorSpecificMode();
        editorPool.SetActive(true);
    }

    /// <summary>
    /// Handles line-generation start. It hides the editor panels but leaves mainCanvas up, then
    /// saves the current mode and switches to MusicLine.
    /// </summary>
    private void HideEditorUI()
    {
        playtestButtonCanvas.SetActive(false);
        buttonBackgrounds.SetActive(false);
        otherUI.SetActive(false);
        cameraSlider.gameObject.SetActive(false);

        buildUI.SetActive(false);
        editUI.SetActive(false);
        editorPool.SetActive(false);

        // Saving must come before SetMode; otherwise the saved mode would be MusicLine and
        // ShowEditorUI could not return to Build or Edit.
        levelController.SaveCurrentEditorSpecificMode();
        levelController.SetMode(LevelController.Mode.MusicLine);
    }

    /// <summary>
    /// Hides the whole main canvas and saves the editing mode before switching to Playtest, so
    /// ShowAllUI can restore it.
    /// </summary>
    private void HideAllUI()
    {
        mainCanvas.gameObject.SetActive(false);

        levelController.SaveCurrentEditorSpecificMode();
        levelController.SetMode(LevelController.Mode.Playtest);
    }

    /// <summary>
    /// Both bool parameters are ignored; they only let this method subscribe to OnVerificationEnd.
    /// </summary>
    private void ShowPlaytestButtonPanel(bool dummy = true, bool dummy2 = true)
    {
        verificationButtonCanvas.SetActive(false);
        playtestButtonPanel.SetActive(true);
    }

    /// <summary>
    /// The bool parameter is ignored and only matches OnVerificationStart.
    /// </summary>
    private void HidePlaytestButtonPanel(bool dummy)
    {
        playtestButtonPanel.SetActive(false);
        verificationButtonCanvas.SetActive(true);
        // Re-enables the stop button in case DisablePlaytestButtons greyed it out.
        ToggleButton(verificationStopButton.gameObject.GetComponent<CanvasGroup>(), true);
    }

    #endregion

    #region Other Methods

    private void Start()
    {
    }

    #region Editor Methods

    /// <summary>
    /// Clears the selection and any free-scale, color or layer modification, then swaps to the
    /// build panel and sets Build mode. The empty catch swallows any exception, so the mode switch
    /// still happens, but the calls after a failing one in the block are skipped.
    /// </summary>
    public void BuildMode()
    {
        try
        {
            levelController.DeselectCell();
            levelController.DeselectObstacles();
            levelController.TurnOffFreeScale();
            levelController.TurnOffColorModification();
            levelController.TurnOffLayerModification();
        }
        catch
        {
        } // no-op if there was a problem

        buildUI.gameObject.SetActive(true);
        editUI.gameObject.SetActive(false);
        editModeButton.SetActive(true);
        buildModeButton.SetActive(false);

        levelController.SetMode(LevelController.Mode.Build);

        buildModeButton.SetActive(true);
    }

    /// <summary>
    /// Clears the selection in the same way as BuildMode, resets the edit panel's buttons to their
    /// idle state, then shows the edit panel and sets Edit mode.
    /// </summary>
    public void EditMode()
    {
        try
        {
            levelController.DeselectCell();
            levelController.DeselectObstacles();
            levelController.TurnOffFreeScale();
            levelController.TurnOffColorModification();
            levelController.TurnOffLayerModification();
        }
        catch
        {
        } // no-op if there was a problem

        // Buttons are found by child index, so the editUI hierarchy order must match. Child 1 is
        // left as it is.
        ToggleButton(editUI.transform.GetChild(0).GetComponent<CanvasGroup>(), false);
        ToggleButton(editUI.transform.GetChild(2).GetComponent<CanvasGroup>(), false);
        ToggleButton(editUI.transform.GetChild(3).GetComponent<CanvasGroup>(), false);
        ToggleButton(editUI.transform.GetChild(4).GetComponent<CanvasGroup>(), false);

        // Child 5 is usable only when GetCopyableObstacles returns a non-empty list.
        ToggleButton(
            editUI.transform.GetChild(5).GetComponent<CanvasGroup>(),
            levelController.GetCopyableObstacles().Count > 0);

        ToggleButton(editUI.transform.GetChild(6).GetComponent<CanvasGroup>(), false);
        ToggleButton(editUI.transform.GetChild(7).GetComponent<CanvasGroup>(), false);
        ToggleButton(editUI.transform.GetChild(8).GetComponent<CanvasGroup>(), false);
        ToggleButton(editUI.transform.GetChild(9).GetComponent<CanvasGroup>(), false);

        buildUI.gameObject.SetActive(false);
        editUI.gameObject.SetActive(true);

        buildModeButton.SetActive(true);
        editModeButton.SetActive(false);

        // Set the mode
        levelController.SetMode(LevelController.Mode.Edit);
    }

    /// <summary>
    /// Additive loading keeps the editor scene loaded underneath the options scene.
    /// </summary>
    public void OpenExtraEditorOptionsMenu()
    {
        SceneManager.LoadScene("Extra Options", LoadSceneMode.Additive);
    }

    public void Remove()
    {
        levelController.Remove(false, false);
    }

    /// <summary>
    /// Delegates to RemoveAllObstacles; no scene is reloaded.
    /// </summary>
    public void Restart()
    {
        levelController.RemoveAllObstacles();
    }

    #endregion

    #region Playtest Methods

    /// <summary>
    ///     Start playtesting
    /// </summary>
    public void StartPlaytesting()
    {
        // True whenever time is running: a timeScale of 1 gives true, and 0 gives false.
        var pauseScene = Time.timeScale != 0 ? true : false;
        currentLevel.InitialPlaytestCheck(pauseScene);

        // InitialPlaytestCheck may not start a session, so the buttons change only when
        // IsPlaytesting confirms one.
        if (currentLevel.IsPlaytesting)
        {
            // Bring back restart button
            dashPlayerButton.SetActive(true);

            // Toggle the button interactions
            ToggleButton(playButton.gameObject.GetComponent<CanvasGroup>(), false);
            ToggleButton(pauseButton.gameObject.GetComponent<CanvasGroup>(), true);
            ToggleButton(stopButton.gameObject.GetComponent<CanvasGroup>(), true);
        }
    }

    /// <summary>
    ///     Pause playtesting
    /// </summary>
    public void PausePlaytest()
    {
        // After a pause, play acts as resume and stop stays available.
        currentLevel.PausePlaytesting();

        // Toggle the button interactions
        ToggleButton(playButton.gameObject.GetComponent<CanvasGroup>(), true);
        ToggleButton(pauseButton.gameObject.GetComponent<CanvasGroup>(), false);
        ToggleButton(stopButton.gameObject.GetComponent<CanvasGroup>(), true);
    }

    /// <summary>
    ///     Stop playtesting
    /// </summary>
    /// <param name="madeItToGoal">flag to determine whether goal has been reached</param>
    public void StopPlaytesting(bool madeItToGoal)
    {
        // Destroys the game over screen first, so it is not left behind after the session ends.
        if (gameOverScreen != null)
        {
            Destroy(gameOverScreen);
            gameOverScreen = null;
        }

        dashPlayerButton.SetActive(false);

        // UIPreEditor and UIPlaytestMode must be on this same GameObject; otherwise GetComponent
        // returns null and the call throws.
        GetComponent<UIPreEditor>().HideSelectionMenu();

        currentLevel.StopPlaytesting();

        // Toggle the button interactions
        ToggleButton(playButton.gameObject.GetComponent<CanvasGroup>(), true);
        ToggleButton(pauseButton.gameObject.GetComponent<CanvasGroup>(), false);
        ToggleButton(stopButton.gameObject.GetComponent<CanvasGroup>(), false);

        // Runs last, after the level has stopped and the buttons are reset.
        GetComponent<UIPlaytestMode>().EvaluateVerificationResults(madeItToGoal);
    }

    /// <summary>
    /// Greys every playtest and verification button. The Start, Pause, Stop,
    /// HidePlaytestButtonPanel and verification-reset paths each re-enable some of them.
    /// </summary>
    public void DisablePlaytestButtons()
    {
        ToggleButton(playButton.gameObject.GetComponent<CanvasGroup>(), false);
        ToggleButton(pauseButton.gameObject.GetComponent<CanvasGroup>(), false);
        ToggleButton(stopButton.gameObject.GetComponent<CanvasGroup>(), false);

        ToggleButton(verificationStopButton.gameObject.GetComponent<CanvasGroup>(), false);
    }

    /// <summary>
    /// Clears any game over screen and re-enables stop, then resets the level before UIPlaytestMode
    /// runs its own reset.
    /// </summary>
    public void ResetPlaytestForVerification()
    {
        if (gameOverScreen != null)
        {
            Destroy(gameOverScreen);
            gameOverScreen = null;
        }

        ToggleButton(verificationStopButton.gameObject.GetComponent<CanvasGroup>(), true);
        currentLevel.ResetPlaytestForVerification();
        GetComponent<UIPlaytestMode>().PerformVerificationReset();
    }

    /// <summary>
    /// This class takes over the screen and destroys it on stop or reset.
    /// </summary>
    public void SetGameOverScreenReference(GameObject screen)
    {
        gameOverScreen = screen;
    }

    #endregion

    public int GetCurrentColorIndex()
    {
        return currentColorIndex;
    }

    /// <summary>
    /// Saves the index to PlayerPrefs at once, then applies that slot's color to new obstacles and
    /// to the decoration icons. The index must lie in 0 to 6.
    /// </summary>
    public void SetCurrentColorIndex(int index)
    {
        currentColorIndex = index;
        PlayerPrefs.SetInt("CurrentColorIndex", index);

        var color = decorationColors[currentColorIndex];
        levelController.SetActiveObstacleColor(color);

        GetComponent<UIObstacleSelection>().ColorDecorationIcons(color);
    }

    /// <summary>
    /// Returns the live list, so changes a caller makes are seen by GetSelectedColor and
    /// SetCurrentColorIndex.
    /// </summary>
    public List<Color> GetDecorationColors()
    {
        return decorationColors;
    }

    public Color GetSelectedColor()
    {
        return decorationColors[currentColorIndex];
    }

    public Sprite GetEditorBackground()
    {
        return editorBG;
    }

    public void SetEditorBackground(Sprite background)
    {
        editorBG = background;
    }

    public SpikeRowDesignPairs GetSpikeRowDesignPair()
    {
        return spikeRowDesignPair;
    }

    public void SetSpikeRowDesignPair(SpikeRowDesignPairs designPair)
    {
        spikeRowDesignPair = designPair;
    }

    public int GetVehicleChoice()
    {
        return vehicleChoice;
    }

    public void SetVehicleChoice(int choice)
    {
        vehicleChoice = choice;
    }

    public int GetGroundChoice()
    {
        return groundChoice;
    }

    public void SetGroundChoice(int choice)
    {
        groundChoice = choice;
    }

    public int GetWhiteBackgroundDesignChoice()
    {
        return whiteBGDesignChoice;
    }

    public void SetWhiteBackgroundDesignChoice(int choice)
    {
        whiteBGDesignChoice = choice;
    }

    public bool GetEndLevelAfterLineFlag()
    {
        return endLevelAfterLine;
    }

    public void SetEndLevelAfterLineFlag(bool value)
    {
        endLevelAfterLine = value;
    }

    public void Undo()
    {
        levelController.Undo();
    }

    public void Redo()
    {
        levelController.Redo();
    }

    public void SaveLevel()
    {
        LevelManager.Instance.SaveLevel();
    }

    public float GetDefaultSize()
    {
        return defaultSize;
    }

    /// <summary>
    /// Steps the size up only while it is below maxSize, then updates the on-screen message and the
    /// level's default scale together so they stay in step.
    /// </summary>
    public void IncreaseDefaultSize()
    {
        if (defaultSize < maxSize)
        {
            defaultSizeAnim.Play();
            defaultSize += sizeAdditive;

            // Update the default scale text
            GetComponent<UIObstacleSelection>().UpdateDefaultScaleMessage(defaultSize);

            // Update within the level
            currentLevel.SetDefaultScale(defaultSize);
        }
    }

    /// <summary>
    /// Mirror of IncreaseDefaultSize: with min 0.5 and step 0.5, the size goes 1 to 0.5, and then
    /// 0.5 &gt; 0.5 fails.
    /// </summary>
    public void DecreaseDefaultSize()
    {
        if (defaultSize > minSize)
        {
            defaultSizeAnim.Play();
            defaultSize -= sizeAdditive;

            // Update the default scale text
            GetComponent<UIObstacleSelection>().UpdateDefaultScaleMessage(defaultSize);

            // Update within the level
            currentLevel.SetDefaultScale(defaultSize);
        }
    }

    /// <summary>
    /// Disabled groups are drawn at half opacity; blocksRaycasts is not changed.
    /// </summary>
    public void ToggleButton(CanvasGroup canvasGroup, bool interactable)
    {
        canvasGroup.interactable = interactable;
        canvasGroup.alpha = interactable ? 1f : 0.5f;
    }

    /// <summary>
    /// The icon's overrideSprite records the swipe state: the on icon means swipe is on, so the
    /// toggle requests the opposite. The icon is then redrawn from IsCameraSwipeEnabled, so it
    /// follows the controller's actual state even if the request is refused.
    /// </summary>
    public void ToggleMobileCameraControlPanel()
    {
        try
        {
            levelController.DeselectCell();
            levelController.DeselectObstacles();
            levelController.TurnOffFreeScale();
            levelController.TurnOffColorModification();
            levelController.TurnOffLayerModification();
        }
        catch
        {
        } // no-op if there was a problem

        var buttonImage = mobileCameraToggleButton.transform.GetChild(0)
            .GetComponent<Image>();

        // True when the icon currently shows the on sprite.
        var buttonSwitchToOn = buttonImage.overrideSprite == cameraPanelOnIcon;

        levelController.ToggleCameraSwipe(!buttonSwitchToOn);

        buttonImage.overrideSprite = levelController.IsCameraSwipeEnabled() ? cameraPanelOnIcon : cameraPanelOffIcon;
    }

    /// <summary>
    /// Pushes the state shown by the icon back into the controller, so the two agree again.
    /// </summary>
    public void ResetCameraSwipeFlag()
    {
        levelController.ToggleCameraSwipe(mobileCameraToggleButton.transform.GetChild(0)
            .GetComponent<Image>().overrideSprite == cameraPanelOnIcon);
    }

    /// <summary>
    /// Opens the trigger menu as an additive scene on top of the editor.
    /// </summary>
    public void EditTrigger()
    {
        SceneManager.LoadScene("Trigger Menu", LoadSceneMode.Additive);
    }

    /// <summary>
    /// The layer label's text holds the current layer. A text that fails to parse, or a value of
    /// 1000 or more, does nothing, so 999 steps to 1000 and stops there.
    /// </summary>
    public void IncrementEditorLayerNumber()
    {
        int editorLayer;
        var parseResult = int.TryParse(layerText.text, out editorLayer);

        if (parseResult && editorLayer < 1000)
        {
            // In view-all mode the stored "0" is kept instead of incremented, so leaving view-all
            // lands on layer 0.
            if (!allLayersText.gameObject.activeSelf)
                editorLayer++;

            layerText.text = editorLayer.ToString();

            allLayersText.gameObject.SetActive(false);
            layerText.gameObject.SetActive(true);

            LevelManager.Instance.ProcessLayerChange(editorLayer, false);
        }
    }

    /// <summary>
    /// Steps down one layer; below layer 0 lies view-all. For example, 1 goes to 0, and a further
    /// press switches to all layers. Unparsable text does nothing.
    /// </summary>
    public void DecrementEditorLayerNumber()
    {
        int editorLayer;
        var parseResult = int.TryParse(layerText.text, out editorLayer);

        if (parseResult)
        {
            var viewAllMode = false;

            // At 0 the number text stays "0" and the all-layers label replaces it, so a later
            // increment returns to layer 0.
            if (editorLayer > 0)
            {
                editorLayer--;
                layerText.text = editorLayer.ToString();
                viewAllMode = false;
            }
            else
            {
                layerText.gameObject.SetActive(false);
                allLayersText.gameObject.SetActive(true);
                viewAllMode = true;
            }

            LevelManager.Instance.ProcessLayerChange(editorLayer, viewAllMode);
        }
    }

    /// <summary>
    /// Enters view-all straight from any layer.
    /// </summary>
    public void ViewAllLayers()
    {
        layerText.gameObject.SetActive(false);
        allLayersText.gameObject.SetActive(true);
        // Resets the number so that leaving view-all always starts at layer 0.
        layerText.text = "0";

        LevelManager.Instance.ProcessLayerChange(0, true);
    }

    #endregion
}
