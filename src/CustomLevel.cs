/*
 * Holds and edits one custom rhythm level: the obstacle and start-position lists, the music lines
 * recorded against the song with their parallel list of durations, the grid bounds, and the
 * level's save identity. Editor tools call the Add, Remove, Move, Rotate and Scale methods, which
 * update the lists and set hasUnsavedChanges. Whenever obstacles whose names contain Speed or
 * Forward are involved, AdjustMusicLines recomputes line positions and may grow or rebuild the
 * grid through AdjustGrid or SetObstacleRange. Lines are recorded from StartLineGeneration through
 * repeated GenerateMusicLine calls while the song plays, each placed 5 world units right of the
 * grid's left edge per second of song. Playtesting runs InitialPlaytestCheck, StartPlaytesting and
 * the ProcessMusicLines coroutine, and StopPlaytesting or ResetPlaytestForVerification restore the
 * editor; GetData builds save data and CreateFromLevelData rebuilds a level from it once the song
 * is ready.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using uCPf;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Awake fetches LevelPanel, LevelController, RhythmTool and AudioSource from this same GameObject,
/// and later methods use levelController, rhythmTool and audioSource without null checks, so all
/// four must be present here even though the attribute only enforces LevelPanel.
/// </summary>
[Serializable]
[RequireComponent(typeof(LevelPanel))]
public class CustomLevel : MonoBehaviour
{
    /// <summary>
    /// Static cell size of 0.4 by 0.4 world units, readable without an instance of the level.
    /// </summary>
    public static readonly Vector2 GridSize = new Vector2(0.4f, 0.4f);

    private string levelName;
    private string levelDescription;
    /// <summary>
    /// Song length in seconds, taken from the clip in SetMusic. It caps the number of lines
    /// GenerateMusicLine(Vector3) allows, sizes the grid in SetObstacleRange, and is the
    /// denominator shown by ReportMusicLineCount.
    /// </summary>
    private float levelLength;
    private bool isOnDatabase;

    /// <summary>
    /// Prefab instantiated for every music line, whether recorded, placed by hand or loaded from a
    /// save; its z position is copied onto each new line.
    /// </summary>
    public GameObject musicLine;
    private GameObject mainMusicLine;
    /// <summary>
    /// The UI references from here to musicLineHandle and the two containers stay null until
    /// SetSpecificUI runs, and Update, StartLineGeneration and the line removal methods dereference
    /// them.
    /// </summary>
    private Slider musicLineSlider;
    private RectTransform musicSlideArea;
    private RectTransform cameraSlideArea;
    private GameObject musicLineHandle;
    private GameObject musicTimelineLineContainer;
    private GameObject cameraSliderLineContainer;
    private LevelController levelController;
    /// <summary>
    /// True once a line has been recorded in the current generation pass and not yet saved.
    /// ExitLineGeneration discards lines only while this is true, and AttemptLineGenerationExit
    /// asks for confirmation in that case.
    /// </summary>
    private bool hasUnsavedLines;
    /// <summary>
    /// Set by almost every edit and by loading a new song; cleared only by OnLevelSave and at the
    /// end of WaitToCompleteCreation. InitialEditorExitCheck shows a warning dialog while it is
    /// true.
    /// </summary>
    private bool hasUnsavedChanges;
    private int mainLineBeat;
    /// <summary>
    /// Every placed obstacle except the StartPos category, which the Add methods route into
    /// levelStartPositions instead. Pruning, saving and playtesting walk this list and skip null
    /// entries.
    /// </summary>
    private List<Obstacle> levelObstacles = new List<Obstacle>();
    private List<Obstacle> levelStartPositions = new List<Obstacle>();

    [Tooltip("The MesgRenderer attached to the grid's quad")]
    [SerializeField]
    private Color standardLineColor;
    [Tooltip("The MesgRenderer attached to the grid's quad")]
    [SerializeField]
    private Color playerStartLineColor;
    [Tooltip("The MesgRenderer attached to the grid's quad")]
    [SerializeField]
    private LevelGrid grid;
    /// <summary>
    /// Next ID to hand out for a freshly added obstacle or start position. Undo and redo reuse the
    /// old ID and leave these unchanged; after loading they are reset to the list counts so new IDs
    /// continue past the loaded ones.
    /// </summary>
    private int totalObstaclesCreated;
    private int totalStartPositionsCreated;

    /// <summary>
    /// Fixed cap of 9000 returned on every read; nothing inside this class compares a count against
    /// it.
    /// </summary>
    public int MAX_NUM_OBSTACLES
    {
        get { return 9000; }
    }

    /// <summary>
    /// Fixed cap of 50 start positions, returned on every read.
    /// </summary>
    public int MAX_NUM_STARTS
    {
        get { return 50; }
    }

    private RhythmEventProvider eventProvider;
    /// <summary>
    /// Plays and tracks the level song; SongHasLoaded reads its songLoaded flag and
    /// MoveMainMusicLine reads its currentFrame and totalFrames.
    /// </summary>
    private RhythmTool rhythmTool;
    /// <summary>
    /// Music lines in ascending x order after each re-sort; a line's ID is its index plus one, and
    /// SetCurrentMusicLine and SetPlayerStart index the list with ID - 1.
    /// </summary>
    private List<MusicLine> musicLines;
    /// <summary>
    /// Time scale that resuming a paused playtest and the emergency exit restore. ChangeTimeScale
    /// writes it together with Time.timeScale, so StartPlaytesting can tell a paused session
    /// (Time.timeScale 0) from a fresh start.
    /// </summary>
    private float defaultTimeScale = 1f;

    [Tooltip("The music to be played during this level")]
    [SerializeField]
    private AudioClip levelMusic;
    private LevelPanel levelPanel;

    /// <summary>
    /// Filled by every grid.SetUp call with the grid's corner cells.
    /// </summary>
    private Point2 minPoint, maxPoint;

    [SerializeField]
    [Tooltip("Location at which the main music line resides when inactive")]
    private Vector3 offScreenLinePos;

    [SerializeField]
    [Tooltip("Location at which the main music line resides when first appearing in the level")]
    private Vector3 onScreenLinePos;



    /// <summary>
    /// Line chosen by SetCurrentMusicLine; SetPlayerStart acts on it and requires it to be
    /// non-null.
    /// </summary>
    private MusicLine currentLine;
    /// <summary>
    /// While true, each editor frame moves the timeline slider and refreshes the elapsed-time
    /// label.
    /// </summary>
    private bool makingMusicLines;
    /// <summary>
    /// Set when a recording pass ends; PlayMusic then restarts generation through LevelManager
    /// instead of resuming, and AttemptLineGenerationStart asks before overwriting existing lines.
    /// </summary>
    private bool reachedEndOfSong;
    private bool isPlaytesting;
    [SerializeField]
    private float audioFadeTime = 0.5f;
    [SerializeField]
    private float minTimeDiff = 1f;
    [SerializeField]
    [Tooltip("The number of cells that represent a length in the song of  one second")]
    private float oneSecondDistance = 12f;
    /// <summary>
    /// Runs parallel to musicLines: entry i holds the seconds between line i-1 and line i. Every
    /// RemoveAt on musicLines is paired with one here, and ProcessMusicLines waits on these values
    /// during a playtest.
    /// </summary>
    private List<float> musicLineDurations;
    private List<ObstacleRange> obstacleRanges;
    [SerializeField]
    [Tooltip("Location at which the main music line resides when first appearing in the level")]
    private GameObject obstacleRangePrefab;
    [SerializeField]
    [Tooltip("Location at which the main music line resides when first appearing in the level")]
    private Vector3 defaultObstacleScale;
    // change this value elsewhere depending on editor mode
    private float slowScroll;
    [SerializeField]
    [Tooltip("Location at which the main music line resides when first appearing in the level")]
    private float minimumScale;
    [SerializeField]
    [Tooltip("Location at which the main music line resides when first appearing in the level")]
    private float maximumScale;
    private Text currentSongTimeLabel;
    private Text totalSongTimeLabel;
    private float songTimeScale;
    private int playlistIndex;
    private Image panel;
    /// <summary>
    /// World-space corners of the interaction panel, computed in SetSpecificUI; GetScreenSize
    /// returns their difference.
    /// </summary>
    private Vector3 bottomLeft;
    private Vector3 topRight;

    /// <summary>
    /// Grid bounds in world units, rewritten by SetObstacleRange, BackupSetObstacleRange and
    /// AdjustGrid and passed on to LevelController. Deletable obstacles to the right of maxX are
    /// destroyed whenever the grid is rebuilt.
    /// </summary>
    private float xChange,
        yChange,
        minX,
        maxX,
        minY,
        maxY;
    private AudioSource audioSource;

    private int albumID;
    private int songID;
    [SerializeField]
    [Tooltip("Location at which the main music line resides when first appearing in the level")]
    private GameObject musicLineMarker;
    /// <summary>
    /// Last album, song and playlist values seen by the setters; starting them at -1 makes the
    /// first real assignment always count as a new song.
    /// </summary>
    private int currentPlaylistIndex;
    private int currentAlbumID;
    private int currentSongID;
    [SerializeField]
    private Obstacle normalKeyPrefab;
    [SerializeField]
    private Obstacle demonKeyPrefab;
    /// <summary>
    /// Stops the default keys being added twice; WaitToCompleteCreation sets it so a loaded level
    /// keeps only its saved obstacles.
    /// </summary>
    private bool addedKeysToLevel;
    /// <summary>
    /// Set by SetPlaytestSpecificObjects; SetDefaultPlayerStart and NewSetPlayerStart move it, so
    /// it must be assigned before any line exists or a start is chosen.
    /// </summary>
    private DashPlayer player;
    private GameObject obstacleSpawnPoint;
    private GameObject playerStart;
    /// <summary>
    /// Audio time, in seconds, at which the last recorded line was placed; GenerateMusicLine
    /// measures the gap from here and converts it to the new line's x position.
    /// </summary>
    private float timeSinceLastLine;
    [SerializeField]
    private float characterSpeed;
    /// <summary>
    /// Decides what OnReadyToPlay does once a song is ready: true opens the line generation check,
    /// false closes the music selection menu.
    /// </summary>
    private bool songLoadedForLineGeneration;
    [SerializeField]
    private int numRows;
    private bool isOnServer;
    /// <summary>
    /// True while a saved level is being rebuilt; OnReadyToPlay consumes it once and skips its
    /// new-song handling.
    /// </summary>
    private bool loadedLevelFromSave;
    /// <summary>
    /// Found on the main camera by type name; StartPlaytesting and the two stop methods toggle it
    /// without a null check, so that component must exist there.
    /// </summary>
    private MonoBehaviour smoothFollow2DScript;
    /// <summary>
    /// Starts at -1 and is set to 0 through 3 by DecideLevelLength.
    /// </summary>
    private int lengthClassification;
    private string songName;
    /// <summary>
    /// When false on load and the level contains speed influencers, WaitToCompleteCreation realigns
    /// the lines; it is then set true for the rest of the session.
    /// </summary>
    private bool fixedSpeedBoosters;
    private int rating;
    /// <summary>
    /// Camera position captured when a fresh playtest starts and restored when it stops or resets.
    /// </summary>
    private Vector3 originalCameraPosition;
    private int localID;
    private int serverID;
    /// <summary>
    /// Assigned on load or fetched on first use in AdjustMusicLines, which enables or disables the
    /// ID-move button through it.
    /// </summary>
    private UIExtras extraUI;
    /// <summary>
    /// Raised by the album, song and playlist setters when the value changes; OnReadyToPlay
    /// consumes it to rebuild the grid for the new song.
    /// </summary>
    private bool loadedNewSong;
    /// <summary>
    /// Overwritten from LevelManager on every editor frame, so a value set through
    /// ToggleKeyboardInput only lasts until the next Update outside playtest mode.
    /// </summary>
    private bool processInput;
    private Text musicLineCounter;
    [SerializeField]
    private Obstacle startPos;


    /// <summary>
    /// Resets all per-level state and grabs sibling components. It must run before any other method
    /// here, since the lists and component references it creates are used without null checks.
    /// </summary>
    private void Awake()
    {
        processInput = true;
        AudioListener.pause = false;
        AudioListener.volume = 1f;
        lengthClassification = -1;
        isOnDatabase = false;
        loadedLevelFromSave = false;
        levelMusic = null;
        musicLines = new List<MusicLine>();
        musicLineDurations = new List<float>();
        obstacleRanges = new List<ObstacleRange>();
        levelPanel = GetComponent<LevelPanel>();
        levelController = GetComponent<LevelController>();
        rhythmTool = GetComponent<RhythmTool>();
        // GetComponent with a string name returns the component on the main camera or null.
        smoothFollow2DScript = Camera.main.GetComponent("SmoothFollow2D") as MonoBehaviour;
        reachedEndOfSong = false;
        hasUnsavedLines = false;
        hasUnsavedChanges = false;
        makingMusicLines = false;
        isPlaytesting = false;
        songLoadedForLineGeneration = false;
        // The lists were just created empty, so both ID counters start at 0.
        totalObstaclesCreated = levelObstacles.Count;
        totalStartPositionsCreated = levelStartPositions.Count;
        slowScroll = 0.01f;
        audioSource = GetComponent<AudioSource>();
        addedKeysToLevel = false;
        isOnServer = false;
        // Time.timeScale is global and survives scene loads, so a level entered after a paused
        // playtest would otherwise stay frozen.
        ChangeTimeScale(1f);
        currentAlbumID = currentSongID = currentPlaylistIndex = -1;
        loadedNewSong = false;
        fixedSpeedBoosters = false;
        // The event is static, so the subscription outlives this component unless OnDestroy
        // removes it.
        LevelManager.OnPlayerStartChosen += NewSetPlayerStart;
    }

    /// <summary>
    /// Removes the handler so the static event does not keep calling into a destroyed level.
    /// </summary>
    private void OnDestroy()
    {
        LevelManager.OnPlayerStartChosen -= NewSetPlayerStart;
    }

    public int TotalMusicLines
    {
        get { return musicLines != null ? musicLines.Count : 0; }
    }

    public int TotalObstacles
    {
        get { return levelObstacles != null ? levelObstacles.Count : 0; }
    }

    public int TotalStartPositions
    {
        get { return levelStartPositions != null ? levelStartPositions.Count : 0; }
    }

    public bool IsPlaytesting
    {
        get { return isPlaytesting; }
        private set { isPlaytesting = value; }
    }

    /// <summary>
    /// Must run before line generation or Update in line mode, since those use the slider,
    /// containers and labels. The panel's transform position is treated as its top-left corner in
    /// screen pixels: bottom-left subtracts the rect height from it, top-right adds the rect width.
    /// </summary>
    public void SetSpecificUI(Slider slider, GameObject handle, GameObject timelineContainer, GameObject sliderContainer, Text currentSongTime, Text totalSongTime, Image interactionPanel, Text lineCounter)
    {
        musicLineSlider = slider;
        musicLineHandle = handle;
        // The handle's parent RectTransform is the area the handle slides along; the camera slide
        // area is found the same way from the slider container.
        musicSlideArea = handle.transform.parent.GetComponent<RectTransform>();
        musicTimelineLineContainer = timelineContainer;
        cameraSliderLineContainer = sliderContainer;
        cameraSlideArea = sliderContainer.transform.parent.GetComponent<RectTransform>();
        currentSongTimeLabel = currentSongTime;
        totalSongTimeLabel = totalSongTime;
        panel = interactionPanel;
        bottomLeft = Camera.main.ScreenToWorldPoint(new Vector2(panel.transform.position.x, panel.transform.position.y - panel.rectTransform.rect.size.y));
        topRight = Camera.main.ScreenToWorldPoint(new Vector2(panel.transform.position.x + panel.rectTransform.rect.size.x, panel.transform.position.y));
        musicLineCounter = lineCounter;
    }

    /// <summary>
    /// Unity calls this after a scene loads; registering here makes this level the one LevelManager
    /// edits.
    /// </summary>
    private void OnLevelWasLoaded()
    {
        ManagerBehaviour<LevelManager>.Instance.SetActiveCreatedLevel(this);
    }

    /// <summary>
    /// In playtest mode everything is delegated to LevelManager's play update. Otherwise the
    /// recording slider and time label advance while lines are being made, keyboard input is
    /// handled if LevelManager allows it, and LevelManager's editor update runs last.
    /// </summary>
    private void Update()
    {
        LevelController.Mode editorMode = levelController.GetMode();
        if (editorMode != LevelController.Mode.Playtest)
        {
            if (makingMusicLines)
            {
                MoveMainMusicLine();
                // AudioSource time is truncated to whole seconds, so 65.9 shows as 1:05.
                currentSongTimeLabel.text = ConvertTimeToText((int)GetComponent<AudioSource>().time);
            }

            processInput = ManagerBehaviour <LevelManager>.Instance.CanProcessInteractiveInput();
            if (processInput)
            {
                // Input.anyKey is also true for mouse buttons, so frames where a mouse button went
                // down are skipped to keep clicks out of the keyboard handler.
                if (Input.anyKey && !Input.GetMouseButtonDown(0) && !Input.GetMouseButtonDown(1) && !Input.GetMouseButtonDown(2))
                {
                    KeyboardInputProcessor(editorMode);
                }
            }
            ManagerBehaviour<LevelManager>.Instance.ProcessEditorUpdate();
        }
        else
        {
            ManagerBehaviour<LevelManager>.Instance.ProcessPlayUpdate();
        }
    }

    /// <summary>
    /// A single if-else chain, so only the first matching shortcut runs per frame. Escape, Return,
    /// P and Backspace are checked in every mode; after them MusicLine and Playtest modes get
    /// nothing else; then arrows, Ctrl or Cmd combinations, T and Y, Build mode keys, and finally
    /// the remaining modes' edit keys.
    /// </summary>
    private void KeyboardInputProcessor(LevelController.Mode editorMode)
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            DisplayEmergencyExitMenu();
        }
        else if (Input.GetKeyDown(KeyCode.Return))
        {
            // Return starts a playtest from any mode except music line recording.
            if (editorMode != LevelController.Mode.MusicLine)
            {
                ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIEditorMode>().StartPlaytesting();
            }
        }
        else if (Input.GetKeyDown(KeyCode.P))
        {
            if (editorMode == LevelController.Mode.Playtest)
            {
                ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIEditorMode>().PausePlaytest();
            }
        }
        else if (Input.GetKeyDown(KeyCode.Backspace))
        {
            if (editorMode == LevelController.Mode.Playtest)
            {
                ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIEditorMode>().StopPlaytesting(false);
            }
        }
        else if (editorMode == LevelController.Mode.MusicLine || editorMode == LevelController.Mode.Playtest)
        {
        }
        else if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow))
        {
            Camera.main.GetComponent<CameraController>().ScrollLevelByKeys();
        }
        else if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftCommand) || Input.GetKey(KeyCode.RightCommand))
        {
            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {

                if (Input.GetKeyDown(KeyCode.W))
                {
                    if (editorMode == LevelController.Mode.Edit)
                    {
                        levelController.Move(Point2.up, false, false, 5f);
                    }
                }
                else if (Input.GetKeyDown(KeyCode.A))
                {
                    if (editorMode == LevelController.Mode.Edit)
                    {
                        levelController.Move(Point2.left, false, false, 5f);
                    }
                }
                else if (Input.GetKeyDown(KeyCode.S))
                {
                    if (editorMode == LevelController.Mode.Edit)
                    {
                        levelController.Move(Point2.down, false, false, 5f);
                    }
                }
                else if (Input.GetKeyDown(KeyCode.D))
                {
                    if (editorMode == LevelController.Mode.Edit)
                    {
                        levelController.Move(Point2.right, false, false, 5f);
                    }
                }
            }
            else
            {
                // Undo and redo are not limited to Edit mode, so they also work in Build mode.
                if (Input.GetKeyDown(KeyCode.Z))
                {
                    levelController.Undo();
                }
                else if (Input.GetKeyDown(KeyCode.Y))
                {
                    levelController.Redo();
                }
                else if (Input.GetKeyDown(KeyCode.C))
                {
                    if (editorMode == LevelController.Mode.Edit)
                    {
                        levelController.SetCopyableObstacles();
                    }
                }
                else if (Input.GetKeyDown(KeyCode.D))
                {
                    if (editorMode == LevelController.Mode.Edit)
                    {
                        // Any exception from these resets is discarded, and the calls after the
                        // failing one are skipped for that press.
                        try
                        {
                            levelController.DeselectCell();
                            levelController.DeselectObstacles();
                            levelController.TurnOffFreeScale();
                            levelController.TurnOffColorModification();
                            levelController.TurnOffLayerModification();
                        }
                        catch { }

                    }
                }
                else if (Input.GetKeyDown(KeyCode.V))
                {
                    if (editorMode == LevelController.Mode.Edit)
                    {
                        levelController.PasteObstacle();
                    }
                }
                else if (Input.GetKeyDown(KeyCode.I))
                {
                    Camera.main.GetComponent<CameraController>().ZoomIn();
                }
                else if (Input.GetKeyDown(KeyCode.O))
                {
                    Camera.main.GetComponent<CameraController>().ZoomOut();
                }
            }
        }
        else if (Input.GetKeyDown(KeyCode.T))
        {
            ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIExtras>().IDVisibleToggle();
        }
        else if (Input.GetKeyDown(KeyCode.Y))
        {
            ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIExtras>().IDMoveToggle();
        }
        else if (editorMode == LevelController.Mode.Build)
        {
            if (Input.GetKeyDown(KeyCode.Alpha2) || Input.GetKeyDown(KeyCode.Keypad2))
            {
                GameObject uiController = ManagerBehaviour<LevelManager>.Instance.GetUIController();
                uiController.GetComponent<UIEditorMode>().EditMode();
                uiController.GetComponent<UIObstacleSelection>().DisplayEditUI();
            }
            else if (Input.GetKeyDown(KeyCode.Comma))
            {
                ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIEditorMode>().DecreaseDefaultSize();
            }
            else if (Input.GetKeyDown(KeyCode.Period))
            {
                ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIEditorMode>().IncreaseDefaultSize();
            }
        }
        else
        {
            // Shift is checked before the single-letter keys, so Shift+D moves right by 1 instead
            // of reaching the plain D branch.
            if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            {
                if (Input.GetKeyDown(KeyCode.W))
                {
                    levelController.Move(Point2.up, false, false, 1f);
                }
                else if (Input.GetKeyDown(KeyCode.A))
                {
                    levelController.Move(Point2.left, false, false, 1f);
                }
                else if (Input.GetKeyDown(KeyCode.S))
                {
                    levelController.Move(Point2.down, false, false, 1f);
                }
                else if (Input.GetKeyDown(KeyCode.D))
                {
                    levelController.Move(Point2.right, false, false, 1f);
                }
            }
            else if (Input.GetKeyDown(KeyCode.Delete))
            {
                levelController.Remove(false, false);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.Keypad1))
            {
                GameObject uiController = ManagerBehaviour<LevelManager>.Instance.GetUIController();
                uiController.GetComponent<UIEditorMode>().BuildMode();
                uiController.GetComponent<UIObstacleSelection>().DisplayBuildUI();
            }
            else if (Input.GetKeyDown(KeyCode.G))
            {
                levelController.ToggleSnapToCell();
            }
            else if (Input.GetKeyDown(KeyCode.H))
            {
                levelController.ToggleFreeScale();
            }
            else if (Input.GetKeyDown(KeyCode.Q))
            {
                ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIObstacleEditor>().RotateLeft();
            }
            else if (Input.GetKeyDown(KeyCode.E))
            {
                ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIObstacleEditor>().RotateRight();
            }
            else if (Input.GetKeyDown(KeyCode.W))
            {
                levelController.Move(Point2.up, false, false, 0.1f);
            }
            else if (Input.GetKeyDown(KeyCode.A))
            {
                levelController.Move(Point2.left, false, false, 0.1f);
            }
            else if (Input.GetKeyDown(KeyCode.S))
            {
                levelController.Move(Point2.down, false, false, 0.1f);
            }
            else if (Input.GetKeyDown(KeyCode.D))
            {
                levelController.Move(Point2.right, false, false, 0.1f);
            }
            else if (Input.GetKeyDown(KeyCode.C))
            {
                levelController.ToggleColorModification();
            }
            else if (Input.GetKeyDown(KeyCode.L))
            {
                levelController.ToggleLayerModification();
            }
        }
    }

    /// <summary>
    /// Loading the dialog scene again while it is open is prevented by checking whether it is
    /// already loaded.
    /// </summary>
    public void DisplayEmergencyExitMenu()
    {
        if (!SceneManager.GetSceneByName("DialogBox").isLoaded)
        {
            // this one is to set the language of the dialog
            string text = string.Empty;
            // The PlayerPrefs "English" integer selects one of ten prompts; any other value leaves
            // the prompt empty.
            if (PlayerPrefs.GetInt("English") == 0) { text = "Exit?"; }
            else if (PlayerPrefs.GetInt("English") == 1) { text = "¿Salir?"; }
            else if (PlayerPrefs.GetInt("English") == 2) { text = "Jeu?"; }
            else if (PlayerPrefs.GetInt("English") == 3) { text = "Gioco?"; }
            else if (PlayerPrefs.GetInt("English") == 4) { text = "Sair?"; }
            else if (PlayerPrefs.GetInt("English") == 5) { text = "Të Dalë?"; }
            else if (PlayerPrefs.GetInt("English") == 6) { text = "¿Salir?"; }
            else if (PlayerPrefs.GetInt("English") == 7) { text = "выйти?"; }
            else if (PlayerPrefs.GetInt("English") == 8) { text = "게임을?"; }
            else if (PlayerPrefs.GetInt("English") == 9) { text = "退出游戏？"; }


            //dialog manager is the controller for alert messages and such, its a object that stays in the game, with instance for quick access
            ManagerBehaviour<DialogManager>.Instance.SetNotification(text);

            //one of the parameters, that is of Action type needs to be referenced as a method
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(OnEmergencyExit, null, null);
            // True asks for a two-button decision; OnEmergencyExit, passed as the first action,
            // runs on confirmation.
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(true);

            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }

    /// <summary>
    /// Time scale is restored first because a paused playtest leaves it at 0, which would carry
    /// into the main menu.
    /// </summary>
    private void OnEmergencyExit()
    {
        Time.timeScale = defaultTimeScale;

        UIPreEditor uiPreEditor = ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIPreEditor>();

        uiPreEditor.GoBackToMainMenu();
    }

    public int GetPlaylistIndex()
    {
        return playlistIndex;
    }

    /// <summary>
    /// The setters for playlist, album and song share one rule: only a change from the last seen
    /// value raises loadedNewSong. Setting album 3 twice flags once; the second call only rewrites
    /// albumID.
    /// </summary>
    public void SetPlaylistIndex(int index)
    {
        playlistIndex = index;
        if (playlistIndex != currentPlaylistIndex)
        {
            currentPlaylistIndex = playlistIndex;
            loadedNewSong = true;
        }
    }

    public int GetAlbumID()
    {
        return albumID;
    }

    public void SetAlbumID(int index)
    {
        albumID = index;
        if (albumID != currentAlbumID)
        {
            currentAlbumID = albumID;
            loadedNewSong = true;
        }
    }

    public int GetSongID()
    {
        return songID;
    }

    public void SetSongID(int index)
    {
        songID = index;
        if (songID != currentSongID)
        {
            currentSongID = songID;
            loadedNewSong = true;
        }
    }

    public AudioClip GetMusic()
    {
        return levelMusic;
    }

    public void SetLevelName(string name)
    {
        levelName = name;
    }

    public void SetLevelDescription(string description)
    {
        levelDescription = description;
    }

    public string GetName()
    {
        return levelName;
    }

    public string GetDescription()
    {
        return levelDescription;
    }

    /// <summary>
    /// A null clip leaves levelLength and the RhythmTool untouched. Otherwise the length is
    /// recorded before the clip is handed to RhythmTool, whose readiness later leads to
    /// OnReadyToPlay.
    /// </summary>
    public void SetMusic(AudioClip music)
    {
        levelMusic = music;
        if (levelMusic != null)
        {
            levelLength = levelMusic.length;
            rhythmTool.NewSong(music);
        }
    }

    public bool SongHasLoaded()
    {
        return rhythmTool.songLoaded;
    }

    /// <summary>
    /// The save-load flag is checked first and consumed, so a song loaded while restoring a level
    /// neither rebuilds the grid nor opens line generation. A genuinely new song resizes the grid
    /// to its length and marks the level changed before the menu decision.
    /// </summary>
    private void OnReadyToPlay()
    {
        if (loadedLevelFromSave)
        {
            loadedLevelFromSave = false;
            return;
        }

        if (loadedNewSong)
        {
            loadedNewSong = false;
            hasUnsavedChanges = true;
            SetObstacleRange();
        }

        if (songLoadedForLineGeneration)
        {
            InitialLineGenerationCheck();
        }
        else
        {
            ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIMusicSelection>().CloseMenu();
        }
    }

    /// <summary>
    /// Covers only levelObstacles; start positions, music lines and the ID counters are left as
    /// they are, so later obstacles keep receiving higher IDs.
    /// </summary>
    public void RemoveAllObstacles()
    {
        for (int i = 0; i < levelObstacles.Count; i++)
        {
            Destroy(levelObstacles[i].gameObject);
            levelObstacles[i] = null;
        }
        levelObstacles.Clear();
        hasUnsavedChanges = true;
    }

    /// <summary>
    /// Creates a prefab instance at transformInfo's position, records that pre-snap position as the
    /// original, snaps it to the grid and files it by category. Fresh adds take the next ID for
    /// their category (counter 7 gives ID 7 and becomes 8), while undo and redo reuse oldID. Always
    /// returns true.
    /// </summary>
    public bool Add(Obstacle obstacle, Point2 point, TransformInfo transformInfo, out Obstacle actualObstacle, bool isUndo, bool isRedo, Color color, int oldID = 0)
    {
        Obstacle instantiatedObstacle = Instantiate(obstacle);

        ObstacleCategoryKey categoryKey = instantiatedObstacle.GetCategory();

        instantiatedObstacle.transform.position = transformInfo.Position;
        instantiatedObstacle.SetOriginalPosition(instantiatedObstacle.transform.position);
        instantiatedObstacle.SetOriginalPrefab(obstacle);
        // Alpha is forced to 1 so a translucent colour from the picker never produces a
        // semi-transparent obstacle.
        color.a = 1f;
        instantiatedObstacle.SetColor(color);
        instantiatedObstacle.SetID(!isUndo && !isRedo ? (categoryKey != ObstacleCategoryKey.StartPos ? totalObstaclesCreated++ : totalStartPositionsCreated++) : oldID);
        instantiatedObstacle.SetOriginalCell(point);
        grid.SnapToGrid(instantiatedObstacle.transform.position, instantiatedObstacle.transform);
        // Undo, redo and non-scalable obstacles keep transformInfo.Scale; only a fresh scalable
        // obstacle takes defaultObstacleScale.
        instantiatedObstacle.transform.localScale = isUndo || isRedo || (!isUndo && !isRedo && !instantiatedObstacle.CanBeScaled()) ? transformInfo.Scale : defaultObstacleScale;
        // Only undo and redo restore the recorded rotation; fresh placements get a
        // default-constructed Quaternion.
        instantiatedObstacle.transform.rotation = isUndo || isRedo ? transformInfo.Rotation : new Quaternion();
        if (categoryKey != ObstacleCategoryKey.StartPos)
        {
            levelObstacles.Add(instantiatedObstacle);
            levelObstacles.OrderBy(obs => obs.transform.position.x);
            if (instantiatedObstacle.name.Contains("Speed") || instantiatedObstacle.name.Contains("Forward"))
            {
                // Influencers are identified by name. Grouping on x keeps one influencer per
                // column, so stacked boosters at the same x count once, and the result is ordered
                // left to right for AdjustMusicLines.
                List<SpeedInfluencer> speedInfluencers =
                    levelObstacles.Where(obs => obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                        .GroupBy(obs => obs.transform.position.x)
                        .Select(obs => obs.First().GetComponent<SpeedInfluencer>())
                        .OrderBy(obs => obs.transform.position.x)
                        .ToList();
                AdjustMusicLines(speedInfluencers);
            }
        }
        else
        {
            // A redone start position is reported back to LevelManager with its ID so the player
            // start can be restored.
            if (isRedo == true)
            {
                ManagerBehaviour<LevelManager>.Instance.ProcessPlayerStartChange(true, instantiatedObstacle.GetID(), true);
            }

            levelStartPositions.Add(instantiatedObstacle);
        }

        actualObstacle = instantiatedObstacle;
        hasUnsavedChanges = true;

        return true;
    }

    /// <summary>
    /// Rebuilds an obstacle from recreation data for undo, redo and paste, copying scale, rotation,
    /// colour and layer exactly without snapping. Paste takes a new ID from totalObstaclesCreated;
    /// other calls keep the original ID. A null prefab creates nothing and leaves actualObstacle
    /// null, but the method still returns true.
    /// </summary>
    public bool Add(ObstacleRecreationData obstacleData, bool isUndo, bool isRedo, out Obstacle actualObstacle, bool isPasteOperation)
    {
        actualObstacle = null;

        if (obstacleData.originalPrefab != null)
        {
            Obstacle instantiatedObstacle = Instantiate(obstacleData.originalPrefab);
            instantiatedObstacle.SetOriginalPrefab(obstacleData.originalPrefab);
            instantiatedObstacle.SetID(!isPasteOperation ? obstacleData.originalID : totalObstaclesCreated++);

            instantiatedObstacle.transform.position = obstacleData.originalTransform.Position;
            instantiatedObstacle.SetOriginalPosition(instantiatedObstacle.transform.position);
            instantiatedObstacle.transform.localScale = obstacleData.originalTransform.Scale;
            instantiatedObstacle.transform.rotation = obstacleData.originalTransform.Rotation;
            instantiatedObstacle.SetColor(obstacleData.originalColor);
            instantiatedObstacle.SetLayer(obstacleData.originalLayer);
            if (instantiatedObstacle.GetCategory() != ObstacleCategoryKey.StartPos)
            {
                levelObstacles.Add(instantiatedObstacle);
                levelObstacles.OrderBy(obs => obs.transform.position.x);
                if (instantiatedObstacle.name.Contains("Speed") || instantiatedObstacle.name.Contains("Forward"))
                {
                    List<SpeedInfluencer> speedInfluencers =
                        levelObstacles.Where(obs => obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                            .GroupBy(obs => obs.transform.position.x)
                            .Select(obs => obs.First().GetComponent<SpeedInfluencer>())
                            .OrderBy(obs => obs.transform.position.x)
                            .ToList();
                    AdjustMusicLines(speedInfluencers);
                }
            }
            else
            {
                if (isRedo == true)
                {
                    ManagerBehaviour<LevelManager>.Instance.ProcessPlayerStartChange(true, obstacleData.originalID, true);
                }

                levelStartPositions.Add(instantiatedObstacle);
            }

            actualObstacle = instantiatedObstacle;
            hasUnsavedChanges = true;
        }

        return true;
    }

    /// <summary>
    /// Returns false for null or for an obstacle that reports it cannot be deleted. A removed start
    /// position that was the player start is reported to LevelManager as a null choice.
    /// </summary>
    public bool Remove(Obstacle obstacle)
    {
        bool removed = false;
        if (obstacle != null)
        {
            if (obstacle.CanBeDeleted() == true)
            {
                if (obstacle.GetCategory() != ObstacleCategoryKey.StartPos)
                {
                    levelObstacles.Remove(obstacle);
                    levelObstacles.OrderBy(obs => obs.transform.position.x);
                    if (obstacle.name.Contains("Speed") || obstacle.name.Contains("Forward"))
                    {
                        List<SpeedInfluencer> speedInfluencers =
                            levelObstacles.Where(obs => obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                                .GroupBy(obs => obs.transform.position.x)
                                .Select(obs => obs.First().GetComponent<SpeedInfluencer>())
                                .OrderBy(obs => obs.transform.position.x)
                                .ToList();
                        AdjustMusicLines(speedInfluencers);
                    }
                }
                else
                {
                    levelStartPositions.Remove(obstacle);
                    EditorStartPosition editorStartPosition = obstacle.GetComponent<EditorStartPosition>();
                    if (editorStartPosition != null)
                    {
                        if (editorStartPosition.IsPlayerStart == true)
                        {
                            ManagerBehaviour<LevelManager>.Instance.ProcessPlayerStartChoice(null);
                        }
                    }
                }

                Destroy(obstacle.gameObject);
                removed = hasUnsavedChanges = true;
            }
        }
        return removed;
    }

    /// <summary>
    /// Undo-style removal by ID. Each obstacle's trigger data and group list are copied into its
    /// datum before destruction so a later re-add can restore them. Obstacles are looked up in
    /// levelObstacles first, then in start positions; success is judged by comparing list counts
    /// before and after.
    /// </summary>
    public bool Remove(List<ObstacleRecreationData> recreationData)
    {
        int totalObstaclesBefore = TotalObstacles;
        int totalStartPosBefore = TotalStartPositions;
        bool removedSpeedInfluences = false;
        foreach (ObstacleRecreationData datum in recreationData)
        {
            // SingleOrDefault throws if two obstacles share an ID, so IDs must be unique within
            // each list.
            Obstacle obstacle = levelObstacles.SingleOrDefault(o => o.GetID() == datum.originalID);
            if (obstacle != null)
            {
                if (obstacle.name.Contains("Speed") || obstacle.name.Contains("Forward"))
                {
                    removedSpeedInfluences = true;
                }

                // Detaching first takes the obstacle out of any selection container before it is
                // destroyed.
                obstacle.transform.SetParent(null);
                Trigger trigger = obstacle.GetTrigger();
                datum.originalTriggerData = trigger == null ? null : new TriggerData(trigger.GetData());
                List<int> groups = new List<int>(obstacle.GetGroups());
                datum.originalGroups = groups;
                levelObstacles.Remove(obstacle);
                Destroy(obstacle.gameObject);
            }
            else
            {
                // Start positions go through Remove(Obstacle), so they keep its deletability check
                // and player-start handling, which this loop's own path for obstacles does not
                // apply.
                obstacle = levelStartPositions.SingleOrDefault(o => o.GetID() == datum.originalID);
                if (obstacle != null)
                {
                    obstacle.transform.SetParent(null);
                    Remove(obstacle);
                }
            }
        }
        bool didRemove = (totalObstaclesBefore != TotalObstacles) || totalStartPosBefore != TotalStartPositions;
        if (didRemove == true)
        {
            levelObstacles.OrderBy(obs => obs.transform.position.x);
            if (removedSpeedInfluences == true)
            {
                List<SpeedInfluencer> speedInfluencers =
                    levelObstacles.Where(obs => obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                        .GroupBy(obs => obs.transform.position.x)
                        .Select(obs => obs.First().GetComponent<SpeedInfluencer>())
                        .OrderBy(obs => obs.transform.position.x)
                        .ToList();
                AdjustMusicLines(speedInfluencers);
            }
        }
        hasUnsavedChanges = hasUnsavedChanges || didRemove;
        return didRemove;
    }

    /// <summary>
    /// Removes every obstacle in a selection container. Remove(Obstacle) already realigns lines for
    /// each influencer it deletes; the block after the loop realigns once more with the final
    /// obstacle set.
    /// </summary>
    public bool Remove(GameObject container)
    {
        int totalObstaclesBefore = TotalObstacles;
        int totalStartPosBefore = TotalStartPositions;
        int numChildren = container.transform.childCount - 1;  // - 1 to ignore the outline
        int childIndex = 1; // 1 to ignore the outline
        bool removedSpeedInfluences = false;
        for (int i = 1; i <= numChildren; i++)
        {
            // childIndex stays 1 because each detached child leaves the container, shifting the
            // next one into index 1: with the outline plus three obstacles, every pass reads child
            // 1.
            Obstacle obstacle = container.transform.GetChild(childIndex).GetComponent<Obstacle>();
            if (obstacle != null)
            {
                obstacle.transform.SetParent(null);
                if (obstacle.name.Contains("Speed") || obstacle.name.Contains("Forward"))
                {
                    removedSpeedInfluences = true;
                }
                Remove(obstacle);
            }
        }
        bool didRemove = (totalObstaclesBefore != TotalObstacles) || totalStartPosBefore != TotalStartPositions;
        if (didRemove == true)
        {
            levelObstacles.OrderBy(obs => obs.transform.position.x);
            if (removedSpeedInfluences == true)
            {
                List<SpeedInfluencer> speedInfluencers =
                    levelObstacles.Where(obs => obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                        .GroupBy(obs => obs.transform.position.x)
                        .Select(obs => obs.First().GetComponent<SpeedInfluencer>())
                        .OrderBy(obs => obs.transform.position.x)
                        .ToList();
                AdjustMusicLines(speedInfluencers);
            }
        }
        hasUnsavedChanges = hasUnsavedChanges || didRemove;
        return didRemove;
    }

    /// <summary>
    /// Moves the selection container by point times the multiplier in world units, so Point2.right
    /// with 0.1 adds 0.1 to x. Children move with their parent, and each one's recorded original
    /// position is refreshed so later restores use the new spot.
    /// </summary>
    public bool Move(GameObject container, Point2 point, float movementMultiplier)
    {
        container.transform.position = new Vector3(container.transform.position.x + (point.x * movementMultiplier),
            container.transform.position.y + (point.y * movementMultiplier),
            container.transform.position.z);

        bool removedSpeedInfluences = false;
        // Index 0 is skipped because the container's first child is its outline.
        for (int i = 1; i < container.transform.childCount; i++)
        {
            Obstacle obstacle = container.transform.GetChild(i).GetComponent<Obstacle>();
            if (obstacle.name.Contains("Speed") || obstacle.name.Contains("Forward"))
            {
                removedSpeedInfluences = true;
            }
            obstacle.SetOriginalPosition(obstacle.transform.position);
        }

        levelObstacles.OrderBy(obs => obs.transform.position.x);
        if (removedSpeedInfluences == true)
        {
            List<SpeedInfluencer> speedInfluencers =
                levelObstacles.Where(obs => obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                    .GroupBy(obs => obs.transform.position.x)
                    .Select(obs => obs.First().GetComponent<SpeedInfluencer>())
                    .OrderBy(obs=>obs.transform.position.x)
                    .ToList();
            AdjustMusicLines(speedInfluencers);
        }
        hasUnsavedChanges = true;
        return true;
    }

    /// <summary>
    /// Rotates a selection container by a multiple of 90 degrees; other angles, or a destroyed
    /// container, return false with nothing changed. Negative multiples such as -90 pass the check.
    /// </summary>
    public bool Rotate(GameObject container, int degrees = 90)
    {
        if (!container)
        {
            return false;
        }

        if (degrees % 90 != 0)
        {
            return false;
        }

        List<Obstacle> frozenChildren = new List<Obstacle>();

        for (int i = 1; i < container.transform.childCount; i++)
        {
            Obstacle obstacle = container.transform.GetChild(i).GetComponent<Obstacle>();
            bool canRotate = obstacle.CanBeRotated();
            if (obstacle != null && canRotate == false)
            {
                frozenChildren.Add(obstacle);
            }
        }

        // Non-rotatable children are detached for the rotation and reattached afterwards;
        // SetParent keeps world position and rotation by default, so they neither turn nor swing
        // around the container's pivot.
        foreach (Obstacle child in frozenChildren)
        {
            child.transform.SetParent(null);
        }
        container.transform.Rotate(Vector3.forward, degrees);

        foreach (Obstacle child in frozenChildren)
        {
            child.transform.SetParent(container.transform);
        }

        levelObstacles.OrderBy(obs => obs.transform.position.x);
        hasUnsavedChanges = true;
        return true;
    }

    /// <summary>
    /// Refuses the change when any child already sits exactly on the bound in the direction of
    /// change; equal old and new scales count as growth.
    /// </summary>
    public bool Scale(GameObject container, float oldScale, float newScale)
    {
        int scaleSign = oldScale > newScale ? -1 : 1;
        for (int i = 1; i < container.transform.childCount; i++)
        {
            if ((container.transform.GetChild(i).lossyScale.x == maximumScale && scaleSign > 0) ||
                (container.transform.GetChild(i).lossyScale.x == minimumScale && scaleSign < 0))
            {
                return false;
            }
        }

        // Scalable children are reset to local scale 1 so they take the container's scale.
        // Non-rotating children get 1 / newScale, so at newScale 2 their local scale is 0.5 and
        // their size in the world stays unchanged.
        container.transform.localScale = new Vector3(newScale, newScale, newScale);

        for (int i = 1; i < container.transform.childCount; i++)
        {
            Obstacle obstacle = container.transform.GetChild(i).GetComponent<Obstacle>();
            bool canScale = obstacle.CanBeScaled();
            float newObjectsScale = !canScale ? 1f / newScale : 1f;
            obstacle.transform.localScale = new Vector3(newObjectsScale, newObjectsScale, newObjectsScale);
        }

        levelObstacles.OrderBy(obs => obs.transform.position.x);
        hasUnsavedChanges = true;
        return true;
    }

    public Vector2 GetSize()
    {
        return grid.GetCollider().size;
    }

    /// <summary>
    /// Size of the interaction panel in world units, from the corners computed in SetSpecificUI.
    /// </summary>
    public Vector2 GetScreenSize()
    {
        return topRight - bottomLeft;
    }

    /// <summary>
    /// Rebuilds the grid to fit the song, then drops everything beyond the new right edge. Editor
    /// selections and modes are cleared first so no tool holds an obstacle that is about to be
    /// destroyed. Only the first call per level adds the default keys.
    /// </summary>
    private void SetObstacleRange()
    {
        try
        {
            levelController.DeselectCell();
            levelController.DeselectObstacles();
            levelController.TurnOffFreeScale();
            levelController.TurnOffColorModification();
            levelController.TurnOffLayerModification();
        }
        catch { }

        CameraController cameraController = Camera.main.gameObject.GetComponent<CameraController>();
        // Column count scales with song length: 60 seconds gives 5 * 60 / 0.76 = 394.7, truncated
        // to 394 columns by the cast below.
        float numCols = 5f * levelLength / 0.76f;
        float numRows = this.numRows;
        // The grid keeps its x position but is put back at y 0.
        Vector3 gridPosition = new Vector3(grid.transform.position.x, 0, 0);

        grid.SetUp(gridPosition, (int)numCols, (int)numRows, out minPoint, out maxPoint);

        BoxCollider2D collider = grid.GetCollider();
        Vector2 offset = collider.offset;
        Vector2 halfSize = collider.size / 2f;

        // Bounds assume the grid's transform sits at its bottom-left corner and grow by the
        // collider size; the collider offset is read but not used for the bounds.
        minX = grid.transform.position.x;
        maxX = grid.transform.position.x + halfSize.x * 2;
        minY = grid.transform.position.y;
        maxY = grid.transform.position.y + halfSize.y * 2;

        levelController.SetBoundaries(minX,
            minY,
            maxX,
            maxY);

        if (levelObstacles.Count > 0)
        {
            // Walks backwards so RemoveAt does not shift entries that have not been visited yet.
            for (int i = (levelObstacles.Count - 1); i >= 0; i--)
            {
                Obstacle obstacle = levelObstacles[i];
                if (obstacle != null)
                {
                    if (obstacle.transform.position.x > maxX && obstacle.CanBeDeleted() == true)
                    {
                        levelObstacles.RemoveAt(i);
                        Destroy(obstacle.gameObject);
                    }
                }
            }
        }

        if (musicLines.Count > 0)
        {
            for (int i = (musicLines.Count - 1); i >= 0; i--)
            {
                MusicLine musicLine = musicLines[i];
                if (musicLine != null)
                {
                    // Lines are also dropped when their song time exceeds the new song's length,
                    // which matters after switching to a shorter song.
                    if (musicLine.GetTimeSpawned() > levelLength || musicLine.transform.position.x > maxX)
                    {
                        musicLines.RemoveAt(i);
                        // The duration list is kept the same length and order as musicLines.
                        musicLineDurations.RemoveAt(i);
                        Destroy(musicLine.gameObject);
                    }
                }
            }
        }

        if (levelStartPositions.Count > 0)
        {
            for (int i = (levelStartPositions.Count - 1); i >= 0; i--)
            {
                Obstacle obstacle = levelStartPositions[i];
                if (obstacle != null)
                {
                    if (obstacle.transform.position.x > maxX && obstacle.CanBeDeleted() == true)
                    {
                        levelStartPositions.RemoveAt(i);
                        Destroy(obstacle.gameObject);
                    }
                }
            }
        }

        // Default Keys
        if (addedKeysToLevel == false)
        {
            addedKeysToLevel = true;

            Obstacle defaultKey;
            // Keys go at (0.5, 0.5) and (5.5, 0.5); the Point2 values are only recorded as each
            // key's original cell.
            Add(normalKeyPrefab, Point2.up, new TransformInfo(new Vector3(0.5f, 0.5f, 0f), Vector3.one, new Quaternion()), out defaultKey, false, false, Color.white);
            Obstacle redKey;
            Add(demonKeyPrefab, Point2.right, new TransformInfo(new Vector3(5.5f, 0.5f, 0f), Vector3.one, new Quaternion()), out redKey, false, false, Color.white);

            // Snapping may change z, so both keys are put back on the z = 0 plane.
            defaultKey.transform.position = new Vector3(defaultKey.transform.position.x, defaultKey.transform.position.y, 0f);
            redKey.transform.position = new Vector3(redKey.transform.position.x, redKey.transform.position.y, 0f);

            levelController.ReportObstacleCount();
            levelController.ReportStartPosCount();
        }
        else
        {
            // Only rebuilds after the first one flag the level; the first rebuild's key placement
            // already did so through Add.
            hasUnsavedChanges = true;
        }

        levelObstacles.OrderBy(obs => obs.transform.position.x);

        if (cameraController != null)
        {
            cameraController.Recalculate(Camera.main.orthographicSize);
        }
    }

    /// <summary>
    /// Same rebuild as SetObstacleRange, but with column and row counts taken from a saved level so
    /// its grid keeps its stored size. Music lines here are pruned by x position only, not by song
    /// time.
    /// </summary>
    private void BackupSetObstacleRange(int width, int height)
    {
        try
        {
            levelController.DeselectCell();
            levelController.DeselectObstacles();
            levelController.TurnOffFreeScale();
            levelController.TurnOffColorModification();
            levelController.TurnOffLayerModification();
        }
        catch { }

        CameraController cameraController = Camera.main.gameObject.GetComponent<CameraController>();
        float numCols = width;
        float numRows = height;
        Vector3 gridPosition = new Vector3(grid.transform.position.x, 0, 0);

        grid.SetUp(gridPosition, (int)numCols, (int)numRows, out minPoint, out maxPoint);

        BoxCollider2D collider = grid.GetCollider();
        Vector2 offset = collider.offset;
        Vector2 halfSize = collider.size / 2f;

        minX = grid.transform.position.x;
        maxX = grid.transform.position.x + halfSize.x * 2;
        minY = grid.transform.position.y;
        maxY = grid.transform.position.y + halfSize.y * 2;

        levelController.SetBoundaries(minX,
            minY,
            maxX,
            maxY);

        if (levelObstacles.Count > 0)
        {
            for (int i = (levelObstacles.Count - 1); i >= 0; i--)
            {
                Obstacle obstacle = levelObstacles[i];
                if (obstacle != null)
                {
                    if (obstacle.transform.position.x > maxX && obstacle.CanBeDeleted() == true)
                    {
                        levelObstacles.RemoveAt(i);
                        Destroy(obstacle.gameObject);
                    }
                }
            }
        }
        if (musicLines.Count > 0)
        {
            for (int i = (musicLines.Count - 1); i >= 0; i--)
            {
                MusicLine musicLine = musicLines[i];
                if (musicLine != null)
                {
                    if (musicLine.transform.position.x > maxX)
                    {
                        musicLines.RemoveAt(i);
                        musicLineDurations.RemoveAt(i);
                        Destroy(musicLine.gameObject);
                    }
                }
            }
        }
        if (levelStartPositions.Count > 0)
        {
            for (int i = (levelStartPositions.Count - 1); i >= 0; i--)
            {
                Obstacle obstacle = levelStartPositions[i];
                if (obstacle != null)
                {
                    if (obstacle.transform.position.x > maxX && obstacle.CanBeDeleted() == true)
                    {
                        levelStartPositions.RemoveAt(i);
                        Destroy(obstacle.gameObject);
                    }
                }
            }
        }

        // Default Keys
        if (addedKeysToLevel == false)
        {
            addedKeysToLevel = true;

            Obstacle defaultKey;
            Add(normalKeyPrefab, Point2.up, new TransformInfo(new Vector3(0.5f, 0.5f, 0f), Vector3.one, new Quaternion()), out defaultKey, false, false, Color.white);
            Obstacle redKey;
            Add(demonKeyPrefab, Point2.right, new TransformInfo(new Vector3(5.5f, 0.5f, 0f), Vector3.one, new Quaternion()), out redKey, false, false, Color.white);

            defaultKey.transform.position = new Vector3(defaultKey.transform.position.x, defaultKey.transform.position.y, 0f);
            redKey.transform.position = new Vector3(redKey.transform.position.x, redKey.transform.position.y, 0f);

            levelController.ReportObstacleCount();
            levelController.ReportStartPosCount();
        }
        else
        {
            hasUnsavedChanges = true;
        }

        levelObstacles.OrderBy(obs => obs.transform.position.x);

        if (cameraController != null)
        {
            cameraController.Recalculate(Camera.main.orthographicSize);
        }
    }

    /// <summary>
    /// Formats whole seconds as minutes and zero-padded seconds: 125 gives "2:05" and 3725 gives
    /// "62:05", since hours are not split out.
    /// </summary>
    public string ConvertTimeToText(int time)
    {
        int minutes = time / 60;
        int seconds = time % 60;
        string secondsText = (seconds >= 10) ? "" + seconds.ToString() : "0" + seconds.ToString();
        string finalText = string.Format("{0}:{1}", minutes.ToString(), secondsText);
        return finalText;
    }

    /// <summary>
    /// Resets the recording state, places the first line at song time 0, makes it the player start,
    /// and starts the song. SetSpecificUI, SetPlaytestSpecificObjects and SetMusic must have run,
    /// because the slider, the player and levelMusic are used here without checks.
    /// </summary>
    public void StartLineGeneration()
    {
        mainLineBeat = -1;

        hasUnsavedLines = false;

        musicLineSlider.value = 0f;
        timeSinceLastLine = 0f;
        makingMusicLines = true;
        reachedEndOfSong = false;
        audioSource.Stop();
        audioSource.volume = 1f;
        // Overriding the time check places the first line at the grid's left edge even though no
        // time has passed since the last one.
        GenerateMusicLine(overrideTimeCheck: true);

        SetDefaultPlayerStart();
        // The grid's visual shape is hidden during recording while its collider stays on.
        grid.GetShape().enabled = false;
        grid.GetCollider().enabled = true;
        currentSongTimeLabel.text = "0:00";
        totalSongTimeLabel.text = ConvertTimeToText((int)levelMusic.length);

        rhythmTool.Play();
    }

    /// <summary>
    /// Adds a line by hand at a world x. The cap compares line count with song seconds, so a 90.5
    /// second song accepts a 91st line but refuses a 92nd. Returns false without changes when the
    /// cap is reached.
    /// </summary>
    public bool GenerateMusicLine(Vector3 position)
    {
        bool notAtLimit = TotalMusicLines < levelLength;
        if (notAtLimit == true)
        {
            GameObject tempMusicLine = Instantiate(musicLine);
            tempMusicLine.SetActive(false);
            // y is the centre of the grid's collider and z comes from the prefab, so only x
            // depends on the requested position.
            tempMusicLine.transform.position = new Vector3(position.x,
                (grid.transform.position.y + grid.GetCollider().offset.y),
                musicLine.transform.position.z);

            // A slot is added before sorting so both lists have equal length; the loop below
            // overwrites every slot in sorted order.
            musicLineDurations.Add(0f);

            // For now, the only need for the delegate method in the music line is for speed changes, so maybe in the future this will only be done when the music line is the speed influencer

            MusicLine mLine = tempMusicLine.GetComponent<MusicLine>();
            mLine.SetThresholdAction(TriggerMusicLineEffects);
            musicLines.Add(mLine);

            // Provisional ID; the re-sort below renumbers every line.
            musicLines[TotalMusicLines - 1].SetID(TotalMusicLines);
            musicLines = musicLines.OrderBy(musicLine => musicLine.transform.position.x).ToList();
            for (int i = 0; i < musicLines.Count; i++)
            {
                int lineIndex = i + 1;
                musicLines[i].SetID(lineIndex);
                // x converts back to song time at 5 units per second: lines at grid x + 0, + 10
                // and + 25 get times 0, 2 and 5 and durations 0, 2 and 3.
                float timeSpawned = (musicLines[i].transform.position.x - grid.transform.position.x) / 5f;
                musicLines[i].SetTimeSpawned(timeSpawned);
                float lineDuration = i > 0 ? musicLines[i].GetTimeSpawned() - musicLines[i - 1].GetTimeSpawned() : timeSpawned;
                musicLines[i].SetDuration(lineDuration);
                musicLineDurations[i] = lineDuration; 
            }

            List<SpeedInfluencer> speedInfluencers =
                levelObstacles.Where(obs => obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                    .GroupBy(obs => obs.transform.position.x)
                    .Select(obs => obs.First().GetComponent<SpeedInfluencer>())
                    .OrderBy(obs => obs.transform.position.x)
                    .ToList();
            // With influencers present, positions are shifted again so lines sit where a boosted
            // player would reach them.
            if (speedInfluencers.Count > 0)
            {
                AdjustMusicLines(speedInfluencers);
            }

            hasUnsavedChanges = true;

        }

        return notAtLimit;
    }

    /// <summary>
    /// Records a line at the current song time during generation. Presses closer than minTimeDiff
    /// to the previous line are ignored: with the default 1 second, a press at 3.4 after a line at
    /// 2.8 does nothing.
    /// </summary>
    public void GenerateMusicLine(bool overrideTimeCheck = false)
    {
        float timeDiff = GetComponent<AudioSource>().time - timeSinceLastLine;
        if (timeDiff >= minTimeDiff || overrideTimeCheck == true)
        {
            if (overrideTimeCheck == false)
            {
                timeSinceLastLine = GetComponent<AudioSource>().time;
            }
            else
            {
                timeSinceLastLine = 0f;
            }

            // Visual line
            GameObject lineMarker = Instantiate(musicLineMarker);
            lineMarker.transform.SetParent(musicTimelineLineContainer.transform);
            // The timeline marker is placed at the slider handle's current spot so the UI shows
            // where in the song the line falls.
            lineMarker.transform.localPosition = musicLineSlider.handleRect.localPosition;
            lineMarker.transform.localScale = Vector3.one;
            // Invisible line
            float xPositionInGrid = 5f * timeSinceLastLine + grid.transform.position.x;
            float actualXPositionInGrid = Mathf.Min(xPositionInGrid, maxX);
            Debug.Log("Test X: " + xPositionInGrid + ", Max X: " + maxX + ", World X: " + actualXPositionInGrid);

            GameObject tempMusicLine = Instantiate(musicLine);
            tempMusicLine.SetActive(false);
            tempMusicLine.transform.position = new Vector3(actualXPositionInGrid,
                (grid.transform.position.y + grid.GetCollider().offset.y), musicLine.transform.position.z);

            // For now, the only need for the delegate method in the music line is for speed changes, so maybe in the future this will only be done when the music line is the speed influencer
            MusicLine mLine = tempMusicLine.GetComponent<MusicLine>();
            mLine.SetTimeSpawned(timeSinceLastLine);
            // Lines are appended in time order during recording, so the duration is measured from
            // the current last line and no re-sort is needed.
            mLine.SetDuration(TotalMusicLines > 0
                ? mLine.GetTimeSpawned() - musicLines[TotalMusicLines - 1].GetTimeSpawned()
                : 0f);
            mLine.SetThresholdAction(TriggerMusicLineEffects);

            musicLineDurations.Add(mLine.GetDuration());
            musicLines.Add(mLine);

            musicLines[TotalMusicLines - 1].SetID(TotalMusicLines);

            // When this is the only line, it is locked against horizontal moves.
            if (TotalMusicLines == 1)
            {
                musicLines[TotalMusicLines - 1]
                    .DisableHorizontalMovement(); // the first line is not supposed to move nor edit
            }

            hasUnsavedLines = true;
        }
    }

    public void StopLineGeneration()
    {
        grid.GetCollider().enabled = false;
        makingMusicLines = false;
        reachedEndOfSong = true;
    }

    /// <summary>
    /// Realigns lines to speed influencers, then shows a one-button confirmation whose action is
    /// ExitLineGeneration. hasUnsavedLines is cleared before that button can be pressed, so the
    /// exit keeps the saved lines instead of discarding them.
    /// </summary>
    public void SaveMusicLines()
    {
        List<SpeedInfluencer> speedInfluencers =
            levelObstacles.Where(obs => obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                .GroupBy(obs => obs.transform.position.x)
                .Select(obs => obs.First().GetComponent<SpeedInfluencer>())
                .OrderBy(obs => obs.transform.position.x)
                .ToList();
        if (speedInfluencers.Count > 0)
        {
            AdjustMusicLines(speedInfluencers);
        }

        ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.SuccessfulLineSaveFunc());
        ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, ExitLineGeneration); // not using the notification
        ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false); // false so the dialog only uses one button
        SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);

        hasUnsavedLines = false;
        hasUnsavedChanges = true;
    }

    /// <summary>
    /// ID is 1-based; actualID must be above 0, so the first line can never be removed here. The
    /// marker at the same index in the timeline container is destroyed along with the line.
    /// </summary>
    public bool RemoveMusicLine(int ID)
    {
        int actualID = ID - 1;
        bool removed = false;

        if (actualID > 0 && actualID < TotalMusicLines && musicLines[actualID] != null)
        {
            Destroy(musicLines[actualID].gameObject);
            musicLines.RemoveAt(actualID);
            musicLineDurations.RemoveAt(actualID);
            if (actualID < musicTimelineLineContainer.transform.childCount)
            {
                GameObject lineMarkerToDestroy = musicTimelineLineContainer.transform.GetChild(actualID).gameObject;
                lineMarkerToDestroy.transform.SetParent(null);
                Destroy(lineMarkerToDestroy);
            }
            List<SpeedInfluencer> speedInfluencers =
                levelObstacles.Where(obs => obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                    .GroupBy(obs => obs.transform.position.x)
                    .Select(obs => obs.First().GetComponent<SpeedInfluencer>())
                    .OrderBy(obs => obs.transform.position.x)
                    .ToList();
            if (speedInfluencers.Count > 0)
            {
                AdjustMusicLines(speedInfluencers);
            }
            hasUnsavedChanges = true;
        }

        return removed;
    }

    public void ClearMusicLines(bool clearingFromClose)
    {
        int lastLine = TotalMusicLines;
        int firstLinePos = clearingFromClose ? 0 : 1;
        for (int i = firstLinePos; i < lastLine; i++)
        {
            if (musicLines[firstLinePos] != null)
            {
                Destroy(musicLines[firstLinePos].gameObject);
                musicLines.RemoveAt(firstLinePos);
                musicLineDurations.RemoveAt(firstLinePos);
            }
            if (firstLinePos < musicTimelineLineContainer.transform.childCount)
            {
                GameObject lineMarkerToDestroy = musicTimelineLineContainer.transform.GetChild(firstLinePos).gameObject;
                lineMarkerToDestroy.transform.SetParent(null);
                Destroy(lineMarkerToDestroy);
            }
        }

        musicLines.Clear();
        musicLineDurations.Clear();
        hasUnsavedLines = false;
    }

    /// <summary>
    /// Asks before leaving when recorded lines are unsaved; confirming runs ExitLineGeneration,
    /// which then discards them.
    /// </summary>
    public void AttemptLineGenerationExit()
    {
        if (hasUnsavedLines == true)
        {
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.UnsavedLinesFunc());
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(ExitLineGeneration, null,
                null); //not using buttons here
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(true);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
        else
        {
            ExitLineGeneration();
        }
    }

    /// <summary>
    /// A finished pass with lines asks before overwriting and starts over on confirmation;
    /// otherwise PlayMusic resumes or restarts.
    /// </summary>
    public void AttemptLineGenerationStart()
    {
        if (reachedEndOfSong == true && TotalMusicLines > 0)
        {
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.OverwritingLinesFunc());
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(StartFromScratch, null, null);
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(true);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
        else
        {
            PlayMusic();
        }
    }

    /// <summary>
    /// Passed as the second dialog action in InitialLineGenerationCheck; it previews the song only
    /// outside music line mode.
    /// </summary>
    public void CheckToPlayPreview()
    {
        LevelController.Mode currentMode = levelController.GetMode();
        if (currentMode != LevelController.Mode.MusicLine)
        {
            ManagerBehaviour<LevelManager>.Instance.GetUIController()
                .GetComponent<UIMusicSelection>()
                .PreviewMusic();
        }
    }

    /// <summary>
    /// Destroys all lines, including the first, before LevelManager starts a new recording pass.
    /// </summary>
    private void StartFromScratch()
    {
        ClearMusicLines(true);
        ManagerBehaviour<LevelManager>.Instance.ProcessLineGenerationStart();
    }

    /// <summary>
    /// Leaves recording. Lines are instantiated inactive, so they are switched on here, and
    /// obstacles hidden by PlayMusic are shown again.
    /// </summary>
    public void ExitLineGeneration()
    {
        if (hasUnsavedLines == true)
        {
            ClearMusicLines(true);
        }
        ManagerBehaviour<LevelManager>.Instance.ProcessMusicLineMenuClose();
        musicLineSlider.value = 0f;
        for (int i = 0; i < TotalMusicLines; i++)
        {
            musicLines[i].gameObject.SetActive(true);
        }
        grid.GetShape().enabled = true;
        grid.GetCollider().enabled = true;
        foreach (Obstacle obstacle in this.levelObstacles)
        {
            if (obstacle != null)
            {
                obstacle.gameObject.SetActive(true);
            }
        }
        reachedEndOfSong = false;
    }

    /// <summary>
    /// Destroys only the line's GameObject; the list entry and its duration stay, which is why
    /// other loops check lines for null.
    /// </summary>
    public void DestroyMusicLine(int lineIndex)
    {
        Destroy(musicLines[lineIndex].gameObject);
    }

    public MusicLine GetCurrentMusicLine()
    {
        return currentLine;
    }

    /// <summary>
    /// IDs are 1-based, so ID 1 selects musicLines[0]; 0 or a negative ID clears the selection, and
    /// an ID above the count throws.
    /// </summary>
    public void SetCurrentMusicLine(int ID)
    {
        if (ID >= 1)
        {
            currentLine = musicLines[ID - 1];
        }
        else
        {
            currentLine = null;
        }
    }

    /// <summary>
    /// Single throws when no line or more than one line is flagged, and both cases return null.
    /// </summary>
    public MusicLine GetPlayerStart()
    {
        try
        {
            return musicLines.Single(l => l.GetPlayerStartFlag() == true);
        }
        catch (Exception)
        {
            return null;
        }
    }

    public void SetPlayerStart(bool isPlayerStart)
    {
        MusicLine previousPlayerStart = GetPlayerStart();
        
        if (previousPlayerStart != null)
        {
            if (previousPlayerStart == currentLine)
            {
                if (isPlayerStart == false)
                {
                    SetDefaultPlayerStart();
                    isPlayerStart = CheckFirstMusicLine(currentLine);
                }
            }
            else if (isPlayerStart == true)
            {
                ReplacePlayerStart();
            }
        }
        
        int playerStartID = currentLine.GetID() - 1;
        currentLine.SetPlayerStartFlag(isPlayerStart);
        // The image is found by the selected line's ID minus one, so its ID must match its index.
        musicLines[playerStartID].GetImage().color = isPlayerStart == false ? standardLineColor : playerStartLineColor;
    }

    /// <summary>
    /// Handler for LevelManager's static player-start event; a null choice falls back to the first
    /// music line.
    /// </summary>
    private void NewSetPlayerStart(GameObject playerStart)
    {
        if (playerStart != null)
        {
            this.playerStart = playerStart;
            player.transform.position = playerStart.transform.position;
        }
        else
        {
            SetDefaultPlayerStart();
        }
    }

    /// <summary>
    /// Does nothing when no lines exist, and it does not clear a flag held by any other line.
    /// </summary>
    private void SetDefaultPlayerStart()
    {
        if (TotalMusicLines > 0)
        {
            musicLines[0].SetPlayerStartFlag(true);
            musicLines[0].GetImage().color = playerStartLineColor;
            playerStart = musicLines[0].gameObject;
            player.transform.position = playerStart.transform.position;
        }
    }

    public bool CheckFirstMusicLine(MusicLine line)
    {
        return line != null ? line.GetID() == 1 : false;
    }

    public bool CheckLastMusicLine(MusicLine line)
    {
        return line != null ? line.GetID() == TotalMusicLines : false;
    }

    /// <summary>
    /// After the song has ended, playing means starting a new recording pass: editor tools are
    /// reset and obstacles hidden until ExitLineGeneration shows them again. Before the end it
    /// simply resumes the song.
    /// </summary>
    public void PlayMusic()
    {
        if (reachedEndOfSong == true)
        {
            ManagerBehaviour<LevelManager>.Instance.ProcessLineGenerationStart();
            try
            {
                levelController.DeselectCell();
                levelController.DeselectObstacles();
                levelController.TurnOffFreeScale();
                levelController.TurnOffColorModification();
                levelController.TurnOffLayerModification();
            }
            catch { }

            foreach (Obstacle obs in this.levelObstacles)
            {
                if (obs != null)
                {
                    obs.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            rhythmTool.Play();
        }
    }

    public void PauseMusic()
    {
        rhythmTool.Pause();
    }

    /// <summary>
    /// Putting the slider at 1 shows the timeline as complete before the end-of-song handling runs.
    /// </summary>
    public void StopMusic()
    {
        rhythmTool.Stop();
        musicLineSlider.value = 1f;
        OnEndOfSong();
    }

    /// <summary>
    /// Slider progress is current frame over total frames, so frame 450 of 900 gives 0.5; frames
    /// outside 0 to totalFrames, such as -1 before playback, leave the slider as it is.
    /// </summary>
    private void MoveMainMusicLine()
    {
        if (rhythmTool.currentFrame >= 0 && rhythmTool.currentFrame <= rhythmTool.totalFrames)
        {
            musicLineSlider.value = (float)rhythmTool.currentFrame / rhythmTool.totalFrames;
        }
    }

    private void OnEndOfSong()
    {
        reachedEndOfSong = true;
        ManagerBehaviour<LevelManager>.Instance.ProcessLineGenerationEnd();
    }

    /// <summary>
    /// Clears only the first flagged line it finds.
    /// </summary>
    public void ReplacePlayerStart()
    {
        for (int i = 0; i < TotalMusicLines; i++)
        {
            if (musicLines[i].GetPlayerStartFlag() == true)
            {
                musicLines[i].SetPlayerStartFlag(false);
                musicLines[i].GetImage().color = standardLineColor;
                break;
            }
        }
    }

    /// <summary>
    /// With no lines, recording starts at once; otherwise a dialog asks whether to overwrite, with
    /// StartFromScratch on confirmation and CheckToPlayPreview on refusal.
    /// </summary>
    public void InitialLineGenerationCheck()
    {
        if (TotalMusicLines == 0)
        {
            ManagerBehaviour<LevelManager>.Instance.ProcessLineGenerationStart();
        }
        else
        {
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.OverwritingLinesFunc());
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(StartFromScratch, CheckToPlayPreview, null);
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(true);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }

    /// <summary>
    /// A playtest needs at least one line; without one, a dialog offers to start recording. On the
    /// first attempt, trigger obstacles cache their transforms, hide, enable their colliders and
    /// are grouped by group ID; later attempts pass a null dictionary, so StartPlaytesting skips
    /// reassigning trigger delegates.
    /// </summary>
    public void InitialPlaytestCheck(bool firstAttempt)
    {
        if (TotalMusicLines > 0)
        {
            Dictionary<int, List<Trigger>> triggerGroups = null;
            if (firstAttempt == true)
            {
                List<Obstacle> obstacles =
                    levelObstacles.Where(obstacle => obstacle != null && obstacle.GetCategory() == ObstacleCategoryKey.Triggers).ToList();

                triggerGroups = new Dictionary<int, List<Trigger>>();
                for (int i = 0; i < obstacles.Count; i++)
                {
                    Obstacle obstacle = obstacles[i];
                    Trigger trigger = obstacle.GetTrigger();
                    if (trigger != null)
                    {
                        obstacle.CacheTransformData();
                        trigger.HideTrigger();
                        List<BoxCollider2D> colliders = obstacle.GetColliders();
                        for (int j = colliders.Count, k = 0; k < j; k++)
                        {
                            colliders[k].enabled = true;
                        }

                        int groupID = trigger.GetGroupID();
                        if (triggerGroups.ContainsKey(groupID))
                        {
                            triggerGroups[groupID].Add(trigger);
                        }
                        else
                        {
                            triggerGroups.Add(groupID, new List<Trigger>() { trigger });
                        }
                    }
                }
            }

            ManagerBehaviour<LevelManager>.Instance.ProcessPlaytestStart(triggerGroups);
        }
        else
        {
            UIMusicSelection musicSelectionUI = ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIMusicSelection>();
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.LinesRequiredFunc());
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(musicSelectionUI.StartGeneratingMusicLines, null, null);
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(true);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }

    /// <summary>
    /// Time.timeScale equal to the default means a fresh start; anything else is treated as a
    /// resume from PausePlaytesting, which only restores time and audio. A fresh start needs at
    /// least one music line, since the progress bar is sized from the last line's song time.
    /// </summary>
    public void StartPlaytesting(Dictionary<int, List<Trigger>> triggers)
    {
        if (Time.timeScale == defaultTimeScale)
        {
            UIPlaytestMode uiPtMode =
                ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIPlaytestMode>();
            originalCameraPosition = Camera.main.transform.position;
            try
            {
                levelController.DeselectCell();
                levelController.DeselectObstacles();
                levelController.TurnOffFreeScale();
                levelController.TurnOffColorModification();
                levelController.TurnOffLayerModification();
            }
            catch { }

            smoothFollow2DScript.enabled = true;
            Camera.main.GetComponent<CameraController>().SetGridCameraFollow(true);
            grid.ToggleGridAppearance(false);
            isPlaytesting = true;
            uiPtMode.SetUpProgressBar(musicLines[TotalMusicLines - 1].GetTimeSpawned());

            bool isVerifyingLevel = uiPtMode.GetVerificationFlag();

            // Triggers are left out here because InitialPlaytestCheck already prepared them.
            List<Obstacle> obstacles =
                levelObstacles.Where(obstacle => obstacle != null && !(obstacle.GetCategory() == ObstacleCategoryKey.Triggers)).ToList();
            foreach (Obstacle obstacle in obstacles)
            {
                if (obstacle != null)
                {
                    obstacle.SetFadingFlag(isVerifyingLevel);
                    obstacle.CacheTransformData();
                    obstacle.ResetPowerUpTag();
                    obstacle.PlayAnimation();
                    List<BoxCollider2D> colliders = obstacle.GetColliders();
                    int obstacleCollidersCount = colliders.Count;
                    for (int i = 0; i < obstacleCollidersCount; i++)
                    {
                        colliders[i].enabled = true;
                    }

                    // Every trigger whose group ID appears in this obstacle's groups gets a
                    // delegate to it, so one obstacle can be driven by several triggers.
                    if (triggers != null)
                    {
                        List<int> groupIDs = obstacle.GetGroups();
                        for (int j = 0; j < groupIDs.Count; j++)
                        {
                            int groupID = groupIDs[j];
                            if (triggers.ContainsKey(groupID) == true)
                            {
                                List<Trigger> groupTriggers = triggers[groupID];
                                foreach (Trigger trigger in groupTriggers)
                                {
                                    trigger.AssignDelegate(obstacle);
                                }
                            }
                        }
                    }

                    // While verifying, obstacles at or left of the fade-in collider's x start
                    // visible and those to its right start invisible.
                    if (isVerifyingLevel == true)
                    {
                        BoxCollider2D fadeInCollider = uiPtMode.GetFadeInCollider();
                        GameObject collider = fadeInCollider.gameObject;
                        Vector3 colliderPosition = collider.transform.position;
                        colliderPosition.x += fadeInCollider.offset.x;
                        obstacle.SetAlpha(obstacle.transform.position.x <= colliderPosition.x ? 1f : 0f);
                    }
                    else
                    {
                        obstacle.SetAlpha(1f);
                    }
                }
            }

            foreach (MusicLine musicLine in musicLines)
            {
                if (musicLine != null)
                {
                    musicLine.ToggleDisplay(false);
                }
            }

            ManagerBehaviour<LevelManager>.Instance.ProcessTriggerAssignment();

            // Started by name so StopCoroutine("ProcessMusicLines") in the stop and reset methods
            // can end it.
            StartCoroutine("ProcessMusicLines");
        }
        else
        {
            // when user has paused
            Time.timeScale = defaultTimeScale;
            audioSource.UnPause();
        }
    }

    private IEnumerator ProcessMusicLines()
    {
        UIPlaytestMode playtestModeUI =
            ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIPlaytestMode>();
        bool isVerifyingLevel = playtestModeUI.GetVerificationFlag();
        // Without verification the player-start line must exist, since GetPlayerStart returns null
        // otherwise and its ID is read directly.
        int startingIndex = isVerifyingLevel == false ? GetPlayerStart().GetID() - 1 : 0;
        bool startingFromFirstLine = startingIndex == 0;
        if (levelMusic != null)
        {
            audioSource.clip = levelMusic;
            audioSource.time = musicLines[startingIndex].GetTimeSpawned();
            StartFadingInAudio();
            audioSource.Play();
        }
        for (int i = startingIndex; i < musicLineDurations.Count; i++)
        {
            float waitTime = musicLineDurations[i];
            // When starting partway through, the first wait is skipped so the starting line's
            // effects apply immediately.
            if (startingFromFirstLine == false)
            {
                startingFromFirstLine = true;
                waitTime = 0f;
            }

            // WaitForSeconds runs on scaled time, so setting Time.timeScale to 0 in
            // PausePlaytesting also freezes this schedule.
            yield return new WaitForSeconds(waitTime);

            MusicLine musicLine = musicLines[i];
            bool isLastLine = CheckLastMusicLine(musicLine);
            Sprite background = musicLine.GetBackground();
            AnimationClip backgroundAnimation = musicLine.GetBackgroundAnimation();
            AnimationClip whiteBackgroundAnimation = musicLine.GetWhiteBackgroundAnimation();
            AnimationClip cameraAnimation = musicLine.GetCameraAnimation();
            Color particleColor = musicLine.GetParticleColor();
            AnimationClip topSpikesAnimation = musicLine.GetTopSpikesAnimation();
            AnimationClip bottomSpikesAnimation = musicLine.GetBottomSpikesAnimation();
            playtestModeUI.ReflectChange(isLastLine, background, backgroundAnimation, whiteBackgroundAnimation, cameraAnimation, particleColor, null, topSpikesAnimation, bottomSpikesAnimation, false);
        }
    }

    /// <summary>
    /// Registered on every line through SetThresholdAction. Unlike the coroutine it forwards the
    /// line's slow-motion flag to LevelManager.
    /// </summary>
    private void TriggerMusicLineEffects(MusicLine musicLine)
    {
        float duration = musicLine.GetDuration();
        bool isLastLine = CheckLastMusicLine(musicLine);
        bool slowMoFlag = musicLine.GetSlowMoFlag();
        Sprite background = musicLine.GetBackground();
        AnimationClip backgroundAnimation = musicLine.GetBackgroundAnimation();
        AnimationClip whiteBackgroundAnimation = musicLine.GetWhiteBackgroundAnimation();
        AnimationClip cameraAnimation = musicLine.GetCameraAnimation();
        Color particleColor = musicLine.GetParticleColor();
        AnimationClip topSpikesAnimation = musicLine.GetTopSpikesAnimation();
        AnimationClip bottomSpikesAnimation = musicLine.GetBottomSpikesAnimation();
        ManagerBehaviour<LevelManager>.Instance.ProcessMusicLineCrossed(isLastLine, background, backgroundAnimation, whiteBackgroundAnimation, cameraAnimation, particleColor, null, topSpikesAnimation, bottomSpikesAnimation, slowMoFlag);
    }

    /// <summary>
    /// Freezing scaled time stops both the line schedule and the fades; StartPlaytesting's resume
    /// branch undoes both steps.
    /// </summary>
    public void PausePlaytesting()
    {
        Time.timeScale = 0f;
        audioSource.Pause();
    }

    /// <summary>
    /// Stops the run and returns obstacles and the camera to their pre-run state but stays in
    /// playtest mode: the grid and lines stay hidden and isPlaytesting stays true. Triggers and
    /// teleporters are also reset so the level can be verified again.
    /// </summary>
    public void ResetPlaytestForVerification()
    {
        ChangeTimeScale(1f);
        StopCoroutine("ProcessMusicLines");
        audioSource.Stop();
        StopCoroutine("FadeOutMusic");

        smoothFollow2DScript.enabled = false;
        Camera.main.GetComponent<CameraController>().SetGridCameraFollow(false);
        Camera.main.transform.position = originalCameraPosition;
        Camera.main.GetComponent<CameraController>().SetGridCameraPosition();

        foreach (Obstacle obstacle in levelObstacles)
        {
            if (obstacle != null)
            {
                obstacle.gameObject.SetActive(true);
                obstacle.DisableMovement();
                obstacle.DisableRotation();
                obstacle.SetFlashingFlag(false);
                obstacle.RestoreTransformData();
                obstacle.ResetPowerUpTag();
                obstacle.StopAnimation();

                Trigger trigger = obstacle.GetTrigger();
                if (trigger != null)
                {
                    trigger.VerificationStopTrigger();
                }

                Teleporter teleporter = obstacle.GetTeleporter();
                if (teleporter != null)
                {
                    teleporter.ResetPortal();
                }
            }
        }
    }

    /// <summary>
    /// Ends the playtest and restores editor state. Obstacles on other layers return to alpha 0.3
    /// unless all layers are being viewed, in which case every obstacle is fully opaque.
    /// </summary>
    public void StopPlaytesting()
    {

        ChangeTimeScale(1f);
        StopCoroutine("ProcessMusicLines");
        audioSource.Stop();
        StopCoroutine("FadeOutMusic");
        ManagerBehaviour<LevelManager>.Instance.ProcessPlaytestEnd();
        smoothFollow2DScript.enabled = false;
        Camera.main.GetComponent<CameraController>().SetGridCameraFollow(false);
        Camera.main.transform.position = originalCameraPosition;
        Camera.main.GetComponent<CameraController>().SetGridCameraPosition();
        grid.ToggleGridAppearance(true);
        isPlaytesting = false;
        int layer = levelController.GetCurrentLayer();
        bool viewingAllLayers = levelController.GetAllLayersFlag();
        foreach (Obstacle obstacle in levelObstacles)
        {
            if (obstacle != null)
            {
                obstacle.gameObject.SetActive(true);
                obstacle.StopAnimation();
                Teleporter teleporter = obstacle.GetTeleporter();
                if (teleporter != null)
                {
                    teleporter.ResetPortal();
                }
                List<BoxCollider2D> colliders = obstacle.GetColliders();
                int obstacleCollidersCount = colliders.Count;
                for (int i = 0; i < obstacleCollidersCount; i++)
                {
                    colliders[i].enabled = true;
                }
                int obstacleLayer = obstacle.GetLayer();
                obstacle.SetAlpha(viewingAllLayers == true ? 1f : obstacleLayer == layer ? 1f : 0.3f);
                obstacle.ResetPowerUpTag();
                obstacle.RestoreTransformData();
            }
        }
        foreach (MusicLine musicLine in musicLines)
        {
            if (musicLine != null)
            {
                musicLine.ToggleDisplay(true);
            }
        }
    }

    /// <summary>
    /// Writes both values, so a later resume from pause returns to this scale rather than to 1.
    /// </summary>
    public void ChangeTimeScale(float timeScale)
    {
        Time.timeScale = defaultTimeScale = timeScale;
    }

    public float GetSlowScroll()
    {
        return slowScroll;
    }

    public void SetSlowScroll(float scroll)
    {
        slowScroll = scroll;
    }

    /// <summary>
    /// The getters for obstacles, start positions and lines return the live lists, so callers that
    /// change them bypass the unsaved-changes flag.
    /// </summary>
    public List<Obstacle> GetLevelObstacles()
    {
        return levelObstacles;
    }

    public List<Obstacle> GetStartPositions()
    {
        return levelStartPositions;
    }

    public List<MusicLine> GetMusicLines()
    {
        return musicLines;
    }

    public Point2 ConvertPositionToPoint(Vector3 position)
    {
        return grid.ConvertPositionToPoint(position);
    }

    public Vector2 GetPositionOnGrid(Vector3 position)
    {
        return grid.GetPositionOnGrid(position);
    }

    public float GetGridCellSpacing()
    {
        return grid.GetCellSpacing();
    }

    public void SnapToGrid(Vector3 position, Transform objectTransform)
    {
        grid.SnapToGrid(position, objectTransform);
    }

    /// <summary>
    /// The box is centred at the grid position plus the collider offset and sized by the collider,
    /// ignoring any scale or rotation on the grid's transform.
    /// </summary>
    public bool IsWithinGrid(Vector2 position)
    {
        BoxCollider2D collider = grid.GetCollider();
        Vector2 colliderCenter = (Vector2)grid.transform.position +
                                 collider.offset; // the position of the empty at the center of the bounding box
        Vector2 colliderSize = collider.size;
        Bounds box = new Bounds(colliderCenter, colliderSize);
        return box.Contains(position);
    }

    public void SetGrid(GameObject levelGrid)
    {
        grid = levelGrid.GetComponent<LevelGrid>();
    }

    /// <summary>
    /// Order is minX, minY, maxX, maxY.
    /// </summary>
    public float[] GetBoundaries()
    {
        return new float[] { minX, minY, maxX, maxY };
    }

    public int GetTotalObstaclesCreated()
    {
        return totalObstaclesCreated;
    }

    public void SetTotalObstaclesCreated(int value)
    {
        totalObstaclesCreated = value;
    }

    public int GetTotalStartPositionsCreated()
    {
        return totalStartPositionsCreated;
    }

    public void SetTotalStartPositionsCreated(int value)
    {
        totalStartPositionsCreated = value;
    }

    /// <summary>
    /// Builds the LevelData form; the unused object parameter only tells this overload apart. Start
    /// positions are always sent as an empty list, the bottom spike colour copies the top one, and
    /// an unknown spike design falls back to index 0.
    /// </summary>
    public LevelData GetData(GameObject uiController, ScriptableObjectController scriptableObjController, object dummy)
    {
        List<ObstacleData> obstacleData = new List<ObstacleData>();
        List<MusicLineData> musicLDs = new List<MusicLineData>();
        List<float[]> startPositions = new List<float[]>();
        foreach (Obstacle obstacle in levelObstacles)
        {
            if (obstacle != null)
            {
                obstacleData.Add(obstacle.GetData(scriptableObjController));
            }
        }
        foreach (MusicLine line in musicLines)
        {
            if (line != null)
            {
                musicLDs.Add(line.GetData(scriptableObjController));
            }
        }

        UIEditorMode editorMode = uiController.GetComponent<UIEditorMode>();

        // Calculate spikes data then
        SpikeRowDesignPairs spikeDesign = editorMode.GetSpikeRowDesignPair();
        int spikeColorID = scriptableObjController.GetSpikesColorOrganizer().GetIndexOfDesignPair(spikeDesign);
        if (spikeColorID == -1)
        {
            spikeColorID = 0;
        }
        int bottomSpikeColorID = spikeColorID;

        // Decided to leave this attribute in case we want to add submarines later
        int vehicleID = editorMode.GetVehicleChoice();

        // Same as above
        int groundID = editorMode.GetGroundChoice();

        int whiteBackgroundID = editorMode.GetWhiteBackgroundDesignChoice();

        bool endLevelAfterLine = editorMode.GetEndLevelAfterLineFlag();

        // Grid dimensions are read from the shape's To vector and truncated to whole cells.
        Vector3 gridSize = grid.GetShape().To;

        return new LevelData(localID, serverID, this.levelName, this.levelDescription, rating, this.playlistIndex, this.albumID, this.songID, obstacleData, musicLDs, startPositions, spikeColorID, bottomSpikeColorID, vehicleID, groundID, whiteBackgroundID, lengthClassification, songName, string.Empty, 0, 0, 0, (int)gridSize.x, (int)gridSize.y, this.fixedSpeedBoosters, endLevelAfterLine, false, this.isOnServer);
    }

    /// <summary>
    /// Builds the LocalLevelData form for a local save, including start positions as x, y, z arrays
    /// and the grid dimensions so the grid can be rebuilt at the same size.
    /// </summary>
    public LocalLevelData GetData(GameObject uiController, ScriptableObjectController scriptableObjController)
    {
        List<ObstacleData> obstacleData = new List<ObstacleData>();
        List<MusicLineData> musicLDs = new List<MusicLineData>();
        List<float[]> startPositions = new List<float[]>();
        List<float[]> unboundedStartPosition = new List<float[]>();
        foreach (Obstacle obstacle in levelObstacles)
        {
            if (obstacle != null)
            {
                obstacleData.Add(obstacle.GetData(scriptableObjController));
            }
        }
        foreach (Obstacle sp in levelStartPositions)
        {
            if (sp != null)
            {
                unboundedStartPosition.Add(new float[] { sp.transform.position.x, sp.transform.position.y, sp.transform.position.z });
            }
        }
        foreach (MusicLine line in musicLines)
        {
            if (line != null)
            {
                musicLDs.Add(line.GetData(scriptableObjController));
            }
        }

        UIEditorMode editorMode = uiController.GetComponent<UIEditorMode>();

        // Calculate spikes data then
        SpikeRowDesignPairs spikeDesign = editorMode.GetSpikeRowDesignPair();
        int spikeColorID = scriptableObjController.GetSpikesColorOrganizer().GetIndexOfDesignPair(spikeDesign);
        int bottomSpikeColorID = spikeColorID;

        // Decided to leave this attribute in case we want to add submarines later
        int vehicleID = editorMode.GetVehicleChoice();

        // Same as above
        int groundID = editorMode.GetGroundChoice();

        int whiteBackgroundID = editorMode.GetWhiteBackgroundDesignChoice();

        bool endLevelAfterLine = editorMode.GetEndLevelAfterLineFlag();

        // Backup data so grid size is kept the same
        Vector3 gridSize = grid.GetShape().To;
        int[] dimensions = new int[] { (int)gridSize.x, (int)gridSize.y };

        return new LocalLevelData(
            this.isOnServer,
            this.fixedSpeedBoosters,
            endLevelAfterLine,
            this.localID,
            this.serverID,
            this.rating,
            this.currentPlaylistIndex,
            this.currentAlbumID,
            this.currentSongID,
            spikeColorID,
            vehicleID,
            groundID,
            whiteBackgroundID,
            this.lengthClassification,
            this.levelName,
            this.levelDescription,
            this.songName,
            dimensions,
            obstacleData,
            musicLDs,
            unboundedStartPosition);
    }

    /// <summary>
    /// Restores settings from either save form; anything that is not a LocalLevelData is treated as
    /// LevelData, so other types fail on the first read. The current IDs are set equal to the
    /// loaded ones so the setters will not report a new song, and the load flag stops OnReadyToPlay
    /// from rebuilding the grid.
    /// </summary>
    public void CreateFromLevelData(object data, GameObject uiController, UIMusicSelection musicSelectionUI, ScriptableObjectController scriptableObjController)
    {
        extraUI = uiController.GetComponent<UIExtras>();

        loadedLevelFromSave = true;

        UIEditorMode editorMode = uiController.GetComponent<UIEditorMode>();
        UIPlaytestMode playtestModeUI = uiController.GetComponent<UIPlaytestMode>();

        LevelData levelData = data as LevelData;
        LocalLevelData localLevelData = data as LocalLevelData;

        SpikeRowDesignPairs spikeDesign;
        int vehicleID, groundID, whiteBackgroundID;
        bool endLevelAfterLine;
        
        if (localLevelData != null)
        {
            this.localID = localLevelData.LocalID;
            this.serverID = localLevelData.ServerID;
            this.levelName = localLevelData.Name;
            this.levelDescription = localLevelData.Description;
            this.playlistIndex = this.currentPlaylistIndex = localLevelData.PlaylistID;
            this.albumID = this.currentAlbumID = localLevelData.AlbumID;
            this.songID = this.currentSongID = localLevelData.SongID;
            this.rating = localLevelData.Rating;
            this.fixedSpeedBoosters = localLevelData.FixedSpeedBoosters;
            spikeDesign = scriptableObjController.GetSpikesColorOrganizer().GetDesign(localLevelData.SpikeRowID);
            this.isOnServer = localLevelData.IsOnServer;
            vehicleID = localLevelData.VehicleID;
            groundID = localLevelData.GroundID;
            whiteBackgroundID = localLevelData.WhiteBackgroundID;
            endLevelAfterLine = localLevelData.EndLevelAfterLine;
        }
        else
        {
            this.localID = levelData.GetLocalID();
            this.serverID = levelData.GetServerID();
            this.levelName = levelData.GetName();
            this.levelDescription = levelData.GetDescription();
            this.playlistIndex= this.currentPlaylistIndex = levelData.GetPlaylistID();
            this.albumID = this.currentAlbumID = levelData.GetAlbumID();
            this.songID = this.currentSongID = levelData.GetSongID();
            this.rating = levelData.GetRating();
            this.fixedSpeedBoosters = levelData.GetSpeedBoosterFixFlag();
            spikeDesign = scriptableObjController.GetSpikesColorOrganizer().GetDesign(levelData.GetTopSpikesDesignID());
            this.isOnServer = levelData.GetServerFlag();
            vehicleID = levelData.GetVehicleID();
            groundID = levelData.GetGroundID();
            whiteBackgroundID = levelData.GetWhiteBackgroundID();
            endLevelAfterLine = levelData.GetEndLevelAfterLineFlag();
        }

        editorMode.SetSpikeRowDesignPair(spikeDesign);
        editorMode.SetVehicleChoice(vehicleID);
        editorMode.SetGroundChoice(groundID);
        editorMode.SetWhiteBackgroundDesignChoice(whiteBackgroundID);
        editorMode.SetEndLevelAfterLineFlag(endLevelAfterLine);
        playtestModeUI.ApplyExtraOptions();

        musicSelectionUI.LoadLevelSong(false);
        // Obstacles and lines are rebuilt only after the song is assigned, in the coroutine below.
        StartCoroutine(WaitToCompleteCreation(levelData, localLevelData, scriptableObjController, musicSelectionUI, playtestModeUI));
    }

    /// <summary>
    /// Polls each frame until the clip is set or the music selection UI reports the song assigned,
    /// then recreates the saved content. Obstacle IDs are renumbered by save order, so the first
    /// saved obstacle gets ID 0.
    /// </summary>
    private IEnumerator WaitToCompleteCreation(LevelData levelData, LocalLevelData localLevelData, ScriptableObjectController scriptableObjController, UIMusicSelection musicSelectionUI, UIPlaytestMode playtestModeUI)
    {
        while (levelMusic == null)
        {
            bool assignedSong = musicSelectionUI.GetSongAssignmentFlag();
            if (assignedSong == true)
            {
                break;
            }
            yield return null;
        }

        addedKeysToLevel = true;

        List<ObstacleData> obstacleData = localLevelData != null ? localLevelData.ObstacleData : levelData.GetObstacleData();
        int obstacleDataCount = obstacleData.Count;
        Dictionary<int, Teleporter> unpairedEntrances = new Dictionary<int, Teleporter>();
        Dictionary<int, Teleporter> unpairedExits = new Dictionary<int, Teleporter>();
        bool containsSpeedBooster = false;
        int currentLayer = levelController.GetCurrentLayer();
        bool viewingAllLayers = levelController.GetAllLayersFlag();
        for (int i = 0; i < obstacleDataCount; i++)
        {
            ObstacleData datum = obstacleData[i];
            Obstacle obstacle = scriptableObjController.GetObstacleCategorizer().GetSpecificPrefab((ObstacleCategoryKey)datum.GetCategoryID(), datum.GetPrefabID());
            Obstacle instantiatedObstacle = Instantiate(obstacle);
            if (instantiatedObstacle.name.Contains("Speed") || instantiatedObstacle.name.Contains("Forward"))
            {
                containsSpeedBooster = true;
            }
            instantiatedObstacle.CreateFromData(obstacle, datum);

            int counter = i;
            instantiatedObstacle.SetID(counter);
            instantiatedObstacle.AlterAppearanceForLayer(currentLayer, viewingAllLayers);
            levelObstacles.Add(instantiatedObstacle);

            // Teleporters are paired in save order: an entrance links to the first unpaired exit
            // the dictionary enumerates, or waits in unpairedEntrances, and exits do the reverse.
            // Entrance 2, entrance 5, exit 7 pairs 7 with an entrance and leaves the other waiting
            // for the next exit.
            Teleporter teleporter = instantiatedObstacle.GetTeleporter();
            if (teleporter != null)
            {
                bool entranceFlag = datum.GetEntranceFlag();
                teleporter.SetEntranceFlag(entranceFlag);
                teleporter.SetAboveOtherTeleporterFlag(datum.GetAboveFlag());
                teleporter.ChangePortal();
                if (entranceFlag == true)
                {
                    if(unpairedExits.Count > 0)
                    {
                        KeyValuePair<int, Teleporter> exitEntry = unpairedExits.First();
                        int otherTeleporterID = exitEntry.Key;
                        Teleporter otherTeleporter = exitEntry.Value;
                        teleporter.SetOtherTeleporter(otherTeleporter);
                        teleporter.SetOtherTeleporterID(otherTeleporterID);
                        otherTeleporter.SetOtherTeleporter(teleporter);
                        otherTeleporter.SetOtherTeleporterID(counter);
                        unpairedExits.Remove(otherTeleporterID);
                    }
                    else
                    {
                        unpairedEntrances.Add(counter, teleporter);
                    }
                }
                else
                {
                    if (unpairedEntrances.Count > 0)
                    {
                        KeyValuePair<int, Teleporter> entranceEntry = unpairedEntrances.First();
                        int otherTeleporterID = entranceEntry.Key;
                        Teleporter otherTeleporter = entranceEntry.Value;
                        teleporter.SetOtherTeleporter(otherTeleporter);
                        teleporter.SetOtherTeleporterID(otherTeleporterID);
                        otherTeleporter.SetOtherTeleporter(teleporter);
                        otherTeleporter.SetOtherTeleporterID(counter);
                        unpairedEntrances.Remove(otherTeleporterID);
                    }
                    else
                    {
                        unpairedExits.Add(counter, teleporter);
                    }
                }
            }

        }

        ManagerBehaviour<LevelManager>.Instance.ProcessLayerChange(0, false);
        // Lines keep their saved order and durations and are not re-sorted here.
        List<MusicLineData> musicLineData = localLevelData != null ? localLevelData.MusicLineData : levelData.GetMusicLineData();
        foreach (MusicLineData datum in musicLineData)
        {
            MusicLine musicLine = Instantiate(this.musicLine).GetComponent<MusicLine>();
            musicLine.CreateFromData(datum, scriptableObjController);
            musicLine.SetThresholdAction(TriggerMusicLineEffects);
            musicLines.Add(musicLine);
            musicLineDurations.Add(datum.GetDuration());
        }

        // Only local saves carry start positions; the other form gives an empty list, and IDs
        // restart from 0.
        List<float[]> startPositions = localLevelData != null ? localLevelData.StartPositions : new List<float[]>();
        int id = 0;
        foreach (float[] point in startPositions)
        {
            Vector3 position = new Vector3(point[0], point[1], point[2]);
            Obstacle startPositionObstacle = Instantiate(startPos);
            startPositionObstacle.SetID(id++);
            startPositionObstacle.SetTransformData(new TransformInfo(position, Vector3.one, new Quaternion()));
            levelStartPositions.Add(startPositionObstacle);
        }

        extraUI.ToggleIDMoveButtonInteractability(containsSpeedBooster == false);

        // If level is saved maintain scaling
        if (containsSpeedBooster == true && fixedSpeedBoosters == false)
        {
            List<SpeedInfluencer> speedInfluencers =
                levelObstacles.Where(obs => obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                    .GroupBy(obs => obs.transform.position.x)
                    .Select(obs => obs.First().GetComponent<SpeedInfluencer>())
                    .OrderBy(obs => obs.transform.position.x)
                    .ToList();
            AdjustMusicLines(speedInfluencers);
        }
        else
        {
            int[] dimensions = localLevelData != null ? localLevelData.GridSize : levelData.GetGridSize();
            bool isPreviousLevel = dimensions[0] > 0 && dimensions[1] > 0;
            if (isPreviousLevel == true)
            {
                BackupSetObstacleRange(dimensions[0], dimensions[1]);
            }
            else
            {
                SetObstacleRange();
            }
        }


        fixedSpeedBoosters = true;

        loadedLevelFromSave = false;
        // Counters restart at the loaded counts so the next new obstacle's ID follows the loaded
        // ones.
        this.SetTotalObstaclesCreated(levelObstacles.Count);
        this.SetTotalStartPositionsCreated(levelStartPositions.Count);
        levelController.ReportObstacleCount();
        levelController.ReportStartPosCount();
        levelObstacles.OrderBy(obs => obs.transform.position.x);
        SetDefaultPlayerStart();
        playtestModeUI.TogglePlayerVisibility();
        // Cleared last because the steps above mark the level changed.
        hasUnsavedChanges = false;

        ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIMusicSelection>().CloseMenu();
    }

    public void SetDefaultScale(float scale)
    {
        defaultObstacleScale.x = defaultObstacleScale.y = defaultObstacleScale.z = scale;
    }

    public void StartFadingInAudio()
    {
        StartCoroutine("FadeInMusic");
    }

    /// <summary>
    /// Raises volume by deltaTime over audioFadeTime each frame: with 0.5 seconds at 60 frames per
    /// second that is about 0.033 per frame, so roughly 30 frames. The last line clamps any
    /// overshoot to exactly 1.
    /// </summary>
    private IEnumerator FadeInMusic()
    {
        audioSource.volume = 0f;
        while (audioSource.volume < 1f)
        {
            audioSource.volume += Time.deltaTime / audioFadeTime;
            yield return null;
        }
        audioSource.volume = 1f;
    }

    public void StartFadingOutAudio()
    {
        StartCoroutine("FadeOutMusic");
    }

    /// <summary>
    /// Lowers volume by a fifth of the fade-in rate, then clamps to exactly 0 once it reaches or
    /// passes zero.
    /// </summary>
    private IEnumerator FadeOutMusic()
    {
        float currentVolume = audioSource.volume;
        while (audioSource.volume > 0f)
        {

            audioSource.volume -= 0.2f * (Time.deltaTime / audioFadeTime);
            yield return null;
        }
        audioSource.volume = 0f;
    }

    public void SetPlaytestSpecificObjects(DashPlayer dashPlayer, GameObject spawnPoint)
    {
        player = dashPlayer;
        obstacleSpawnPoint = spawnPoint;
    }

    public void DisplayMusicLineInvalRects()
    {
        foreach (MusicLine musicLine in musicLines)
        {
            musicLine.DisplayInvalRects(minX, maxX);
        }
    }

    /// <summary>
    /// Rejects the move when the line's rectangles overlap any other line's. Otherwise lines are
    /// re-sorted by x and IDs, song times and durations are recomputed from position at 5 units per
    /// second, the same as GenerateMusicLine(Vector3).
    /// </summary>
    public bool CheckValidLineMove(MusicLine line)
    {
        foreach (MusicLine musicLine in musicLines)
        {
            int id = musicLine.GetID();
            if (id != line.GetID())
            {
                bool intersects = musicLine.CheckOverlappingRects(line);
                if (intersects == true)
                {
                    return false;
                }
            }
        }

        musicLines = musicLines.OrderBy(musicLine => musicLine.transform.position.x).ToList();

        for (int i = 0; i < musicLines.Count; i++)
        {
            // First, update the line's ID
            int lineIndex = i + 1;
            musicLines[i].SetID(lineIndex);

            // Secondly, update the line's duration
            float timeSpawned = (musicLines[i].transform.position.x - grid.transform.position.x) / 5f;
            musicLines[i].SetTimeSpawned(timeSpawned);
            float lineDuration = i > 0 ? musicLines[i].GetTimeSpawned() - musicLines[i - 1].GetTimeSpawned() : timeSpawned;
            musicLines[i].SetDuration(lineDuration);
            musicLineDurations[i] = lineDuration;
        }

        hasUnsavedChanges = true;

        return true;
    }

    public void HideMusicLineInvalRects()
    {
        foreach (MusicLine musicLine in musicLines)
        {
            musicLine.HideInvalRects();
        }
    }

    public void SetSongLoadingFlag(bool value)
    {
        songLoadedForLineGeneration = value;
    }

    public bool GetUnsavedChangesFlag()
    {
        return hasUnsavedChanges;
    }

    public void OnMusicLineEffectsSaved()
    {
        hasUnsavedChanges = true;
    }

    public void OnLevelSave()
    {
        hasUnsavedChanges = false;
    }

    public int GetRating()
    {
        return rating;
    }

    public void SetRating(int value)
    {
        rating = value;
    }

    /// <summary>
    /// Warns about unsaved changes before going to the main menu; confirming leaves anyway.
    /// </summary>
    public void InitialEditorExitCheck()
    {
        bool unsavedChanges = hasUnsavedChanges;
        if (unsavedChanges == true)
        {
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.UnsavedLevelChangesFunc());
            UIPreEditor uiPreEditor = ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIPreEditor>();

            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(uiPreEditor.GoBackToMainMenu, null, null); //not using any of the other buttons
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(true);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
        else
        {
            UIPreEditor uiPreEditor = ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIPreEditor>();
            uiPreEditor.GoBackToMainMenu();
        }
    }

    public void ToggleLineAppearance(bool showLines)
    {
        foreach (MusicLine musicLine in musicLines)
        {
            musicLine.ToggleDisplay(showLines);
        }
    }

    public bool GetDatabaseFlag()
    {
        return isOnDatabase;
    }

    public void SetDatabaseFlag(bool value)
    {
        isOnDatabase = value;
    }

    public int GetLocalID()
    {
        return localID;
    }

    public void SetLocalID(int id)
    {
        localID = id;
    }

    public int GetServerID()
    {
        return serverID;
    }

    public void SetServerID(int id)
    {
        serverID = id;
    }

    public Vector3 GetGridPosition()
    {
        return grid.transform.position;
    }

    /// <summary>
    /// Rebuilds the grid to a given column count at the current x and y 0, without changing the
    /// stored bounds.
    /// </summary>
    public void ResizeInfiniteGrid(float xSize)
    {
        Vector3 gridPosition = new Vector3(grid.transform.position.x, 0, 0);
        grid.SetUp(gridPosition, xSize, this.numRows, out minPoint, out maxPoint);
    }

    public bool GetServerFlag()
    {
        return isOnServer;
    }

    public void SetServerFlag(bool value)
    {
        isOnServer = value;
    }

    public int GetLengthClassification()
    {
        return lengthClassification;
    }

    public void SetLengthClassification(int value)
    {
        lengthClassification = value;
    }

    /// <summary>
    /// Classifies the span from the first to the last line: under 30 seconds is 0, under 60 is 1,
    /// up to and including 120 is 2, and above is 3. A 120.5 second span gives 3; no lines gives 0.
    /// </summary>
    public void DecideLevelLength()
    {
        float gameplayDuration = TotalMusicLines > 0
            ? musicLines[TotalMusicLines - 1].GetTimeSpawned() - musicLines[0].GetTimeSpawned()
            : 0f;
        if (gameplayDuration < 30f)
        {
            lengthClassification = 0;
        }
        else if (gameplayDuration >= 30f && gameplayDuration < 60f)
        {
            lengthClassification = 1;
        }
        else if (gameplayDuration >= 60f && gameplayDuration <= 120f)
        {
            lengthClassification = 2;
        }
        else
        {
            lengthClassification = 3;
        }
    }

    public string GetSongName()
    {
        return songName;
    }

    public void SetSongName(string name)
    {
        songName = name;
    }

    public LevelController GetLevelController()
    {
        return levelController;
    }

    public bool GetSaveLoadedFlag()
    {
        return loadedLevelFromSave;
    }

    // This is the part where you gotta do level width calculations
    // The only obstacles that should stretch the camera should be the music line
    public void AdjustMusicLines(List<SpeedInfluencer> influencers)
    {
        if (extraUI == null)
        {
            extraUI = ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIExtras>();
        }
        if (TotalMusicLines > 0)
        {
            float lastLinePos = musicLines[TotalMusicLines - 1].transform.position.x;
            // Computed before any line moves; a grid wider than 5 units per song second is rebuilt
            // below if the lines still fit.
            bool shouldResize = maxX > levelLength * 5f;

            if (influencers.Count > 0)
            {
                extraUI.ToggleIDMoveButtonInteractability(false);
                float currentTime = 0f;
                float currentSpeed = 1f;
                SpeedInfluencer influencer = null;
                List<int> ids = new List<int>();
                for (int i = 1; i < TotalMusicLines; i++)
                {
                    MusicLine previousLine = musicLines[i - 1];
                    MusicLine musicLine = musicLines[i];
                    float start = i > 0 ? previousLine.transform.position.x : minX;
                    float end = musicLine.transform.position.x;
                    float startingTime = i > 0 ? previousLine.GetTimeSpawned() : 0f;
                    List<SpeedInfluencer> influencersInLine =
                        influencers.Where(
                                obstacle =>
                                    obstacle.transform.position.x >= start &&
                                    obstacle.transform.position.x < end)
                            .ToList();
                    // Time at the first influencer in the gap is the previous line's time plus the
                    // distance at 5 times the current speed: a booster 10 units right of a line at
                    // time 0, at speed 1, is reached at time 2.
                    if (influencersInLine.Count > 0)
                    {
                        influencer = influencersInLine[0];
                        currentTime = startingTime;

                        currentTime += Mathf.Abs(influencer.transform.position.x - start) /
                                       (5f * currentSpeed);

                        // Steps through pairs of influencers. A SpeedBooster sets the speed for
                        // the run to the next one. Other kinds cost a fixed 0.3 seconds and carry
                        // the player 0.3 times their speed, possibly backwards; influencers inside
                        // that span count as passed, and the last SpeedBooster among them sets the
                        // new speed.
                        for (int j = 1; j < influencersInLine.Count;)
                        {
                            influencer = influencersInLine[j - 1];
                            SpeedInfluencer nextInfluencer = influencersInLine[j];
                            int influencerObstacleID = nextInfluencer.GetComponent<Obstacle>().GetID();
                            if (ids.Contains(influencerObstacleID) == false)
                            {
                                SpeedInfluencer.InfluencerType type = influencer.GetInfluencerType();
                                if (type == SpeedInfluencer.InfluencerType.SpeedBooster)
                                {
                                    currentSpeed = influencer.GetSpeed(true);
                                    float timeDifference =
                                        Mathf.Abs(nextInfluencer.transform.position.x - influencer.transform.position.x) /
                                            (5f * currentSpeed);
                                    currentTime += timeDifference;
                                }
                                else
                                {
                                    float speed = type == SpeedInfluencer.InfluencerType.ForwardBooster
                                        ? influencer.GetSpeed(currentSpeed <= 2f)
                                        : (type == SpeedInfluencer.InfluencerType.SlowDownBattery
                                            ? influencer.GetSpeed(true)
                                            : influencer.GetSpeed(currentSpeed <= 2f));
                                    float xIncrement = 0.3f * speed;
                                    currentTime += 0.3f;
                                    float forwardBoosterFinalPosition = influencer.transform.position.x + xIncrement;
                                    List<SpeedInfluencer> nextInfluencers;
                                    if (forwardBoosterFinalPosition > influencer.transform.position.x)
                                    {
                                        nextInfluencers = influencersInLine
                                            .Where(
                                                obs =>
                                                    obs.transform.position.x >= influencer.transform.position.x &&
                                                    obs.transform.position.x <= forwardBoosterFinalPosition)
                                            .ToList();
                                    }
                                    else
                                    {
                                        nextInfluencers = influencersInLine
                                            .Where(
                                                obs =>
                                                    obs.transform.position.x >= forwardBoosterFinalPosition &&
                                                    obs.transform.position.x <= influencer.transform.position.x)
                                            .ToList();
                                    }

                                    if (nextInfluencers.Count > 0)
                                    {
                                        foreach (SpeedInfluencer influencerToRemove in nextInfluencers)
                                        {
                                            Obstacle obstacleToRemove =
                                                influencerToRemove.GetComponent<Obstacle>();
                                            if (obstacleToRemove != null)
                                            {
                                                int obstacleID = influencerToRemove.GetComponent<Obstacle>().GetID();
                                                if (ids.Contains(obstacleID) == false)
                                                {
                                                    ids.Add(obstacleID);
                                                }
                                            }
                                        }

                                        nextInfluencers = nextInfluencers
                                            .Where(obs => obs.GetInfluencerType() ==
                                                          SpeedInfluencer.InfluencerType.SpeedBooster).ToList();
                                        if (nextInfluencers.Count > 0)
                                        {
                                            currentSpeed =
                                                nextInfluencers[nextInfluencers.Count - 1].GetSpeed(true);
                                        }
                                    }

                                    if (nextInfluencer.transform.position.x >= forwardBoosterFinalPosition)
                                    {
                                        currentTime += Mathf.Abs(nextInfluencer.transform.position.x - forwardBoosterFinalPosition) / (5f * currentSpeed);
                                    }
                                    else
                                    {
                                        // When the push lands past the next influencer, the walk
                                        // skips the passed ones and continues from the first
                                        // influencer after them.
                                        j += nextInfluencers.Count;
                                        if(j < influencersInLine.Count)
                                        {
                                            nextInfluencer = influencersInLine[j++];
                                            currentTime += Mathf.Abs(nextInfluencer.transform.position.x - forwardBoosterFinalPosition) / (5f * currentSpeed);
                                            continue;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    
                                }
                                influencer = influencersInLine[j++];
                            }
                            else
                            {
                                // A listed influencer was passed over by a push, so the walk moves on.
                                j++;
                            }
                        }
                        // Places the line from the last influencer: with a SpeedBooster of speed 2
                        // at x 10 reached at time 2, a line at song time 4 goes to 10 + 2 * 5 * 2
                        // = 30.
                        if (influencer.transform.position.x <= musicLine.transform.position.x)
                        {
                            float deltaTime = Mathf.Abs(musicLine.GetTimeSpawned() - currentTime);
                            SpeedInfluencer.InfluencerType type = influencer.GetInfluencerType();
                            if (type == SpeedInfluencer.InfluencerType.SpeedBooster)
                            {
                                currentSpeed = influencer.GetSpeed(true);
                                float newXIncrement = currentSpeed * 5f * deltaTime;
                                musicLine.transform.position = new Vector3(
                                    newXIncrement +
                                    influencer.transform.position.x,
                                    musicLine.transform.position.y, musicLine.transform.position.z);
                            }
                            else
                            {
                                float speed = type == SpeedInfluencer.InfluencerType.ForwardBooster
                                        ? influencer.GetSpeed(currentSpeed <= 2f)
                                        : (type == SpeedInfluencer.InfluencerType.SlowDownBattery
                                            ? influencer.GetSpeed(true)
                                            : influencer.GetSpeed(currentSpeed <= 2f));
                                float addedDistance = 0.3f * speed; // autostart delay
                                float postBoosterPosition = influencer.transform.position.x + addedDistance;
                                // A slowdown battery's 0.3 second push is taken out of the
                                // remaining time, since the walk above never added it for this
                                // last influencer.
                                if (type == SpeedInfluencer.InfluencerType.SlowDownBattery)
                                {
                                    deltaTime -= 0.3f;
                                }
                                float newXIncrement = currentSpeed * 5f * deltaTime;
                                musicLine.transform.position = new Vector3(
                                    newXIncrement +
                                    postBoosterPosition,
                                    musicLine.transform.position.y, musicLine.transform.position.z);

                            }
                        }
                        influencers = influencers.Except(influencersInLine).ToList();
                    }
                    else
                    {

                        float lineDuration = musicLine.GetDuration();
                        float timeToxPosition = currentSpeed *
                                                5f *
                                                lineDuration;
                        start = i > 0 ? previousLine.transform.position.x : minX;
                        musicLine.transform.position = new Vector3(
                            start + timeToxPosition,
                            musicLine.transform.position.y, musicLine.transform.position.z);
                    }
                }
            }
            else
            {
                extraUI.ToggleIDMoveButtonInteractability(true);
                for (int i = 0; i < TotalMusicLines; i++)
                {
                    MusicLine musicLine = musicLines[i];
                    float timeSpawned = musicLine.GetTimeSpawned();
                    musicLine.transform.position = new Vector3(timeSpawned * 5f + grid.transform.position.x,
                        musicLine.transform.position.y, musicLine.transform.position.z);
                }
            }

            // If the last line still fits inside both the grid and the song's extent, the grid is
            // only rebuilt when it was oversized or never built; otherwise the grid grows to reach
            // the last line.
            float newLastLinePos = musicLines[TotalMusicLines - 1].transform.position.x;
            if (newLastLinePos <= maxX && newLastLinePos <= levelLength * 5f + grid.transform.position.x)
            {
                if (shouldResize == true || maxX == 0)
                {
                    SetObstacleRange();
                }
            }
            else
            {
                AdjustGrid(newLastLinePos);
            }

        }
    }

    /// <summary>
    /// Rebuilds the grid so it ends near max. Clicks and the collider are disabled during the
    /// rebuild and the collider is re-enabled at the end. Columns are (max - grid x) / 0.76,
    /// truncated, so max 330 with the grid at 0 gives 434.
    /// </summary>
    private void AdjustGrid(float max)
    {
        grid.GetCollider().enabled = false;
        levelController.TurnOffGridClick();
        Vector3 gridPosition = new Vector3(grid.transform.position.x, 0, 0);
        float x = (max - grid.transform.position.x) / 0.76f;
        grid.SetUp(gridPosition, (int)x, this.numRows, out minPoint, out maxPoint);

        BoxCollider2D collider = grid.GetCollider();
        Vector2 offset = collider.offset;
        Vector2 halfSize = collider.size / 2f;

        minX = grid.transform.position.x;
        maxX = grid.transform.position.x + halfSize.x * 2;

        // adjust position of line
        if (maxX < max && TotalMusicLines > 0)
        {
            Vector3 linePos = musicLines[TotalMusicLines - 1].transform.position;
            linePos.x = maxX;
            musicLines[TotalMusicLines - 1].transform.position = linePos;
        }

        minY = grid.transform.position.y;
        maxY = grid.transform.position.y + halfSize.y * 2;

        levelController.SetBoundaries(minX,
            minY,
            maxX,
            maxY);
        CameraController cameraController = Camera.main.gameObject.GetComponent<CameraController>();
        if (cameraController != null)
        {
            cameraController.Recalculate(Camera.main.orthographicSize);
        }
        // Deletable obstacles past the new edge are destroyed; start positions are not checked
        // here.
        if (levelObstacles.Count > 0)
        {
            bool shouldSort = false;
            for (int i = (levelObstacles.Count - 1); i >= 0; i--)
            {
                Obstacle obstacle = levelObstacles[i];
                if (obstacle != null)
                {
                    if (obstacle.transform.position.x > maxX && obstacle.CanBeDeleted() == true)
                    {
                        shouldSort = true;
                        levelObstacles.RemoveAt(i);
                        Destroy(obstacle.gameObject);
                    }
                }
            }
            if (shouldSort == true)
            {
                levelObstacles.OrderBy(obs => obs.transform.position.x);
            }
        }
        grid.GetCollider().enabled = true;
    }

    /// <summary>
    /// Fills target with the speed, song time and leftover push at a start position by replaying
    /// influencers from minX. With no influencers, or without reflecting speed changes, the time is
    /// the distance at speed 1: a target at x 15 with minX 0 gives 3 seconds. Leftover values of -1
    /// mean the target is not inside a push.
    /// </summary>
    private void CalculateSpeedToStart(EditorStartPosition target, bool reflectSpeedChanges)
    {
        List<Obstacle> preStartObstacles = levelObstacles.Where(obstacle => obstacle.transform.position.x >= minX && obstacle.transform.position.x < startPos.transform.position.x).ToList();
        List<SpeedInfluencer> influencers =
            preStartObstacles.Where(obstacle => obstacle.name.Contains("Speed") || obstacle.name.Contains("Forward"))
                .GroupBy(obstacle => obstacle.transform.position.x)
                .Select(obstacle => obstacle.First().GetComponent<SpeedInfluencer>())
                .OrderBy(obstacle => obstacle.transform.position.x)
                .ToList();
        int i = 0;
        float currentSpeed = 1f;
        float leftoverDistance, leftoverTime;
        leftoverDistance = leftoverTime = -1f;
        float duration;
        if (reflectSpeedChanges == true)
        {
            if (influencers.Count > 0)
            {
                List<SpeedInfluencer> filteredInfluencers = new List<SpeedInfluencer>(influencers);
                int oldCount = filteredInfluencers.Count;
                    List<float> speedList = new List<float> {currentSpeed};
                // First pass builds the ordered list of speeds the player takes: the starting 1,
                // each SpeedBooster's speed, and for each push the speed of the last influencer in
                // its span not tagged as a board or BoostForward. Influencers inside a push span
                // are removed from the list used in the second pass.
                while (i < oldCount)
                {
                    SpeedInfluencer influencer = filteredInfluencers[i];
                    SpeedInfluencer.InfluencerType type = influencer.GetInfluencerType();
                    if (type == SpeedInfluencer.InfluencerType.SpeedBooster)
                    {
                        currentSpeed = influencer.GetSpeed(true);
                            speedList.Add(currentSpeed);
                        i++;
                    }
                    else
                    {
                        float speed = type == SpeedInfluencer.InfluencerType.ForwardBooster
                                ? influencer.GetSpeed(currentSpeed <= 2f)
                                : (type == SpeedInfluencer.InfluencerType.SlowDownBattery
                                    ? influencer.GetSpeed(true)
                                    : influencer.GetSpeed(currentSpeed <= 2f));
                        float xIncrement = 0.3f * speed;
                        float forwardBoosterFinalPosition = influencer.transform.position.x + xIncrement;
                        float rangeMin = influencer.transform.position.x < forwardBoosterFinalPosition
                            ? influencer.transform.position.x
                            : forwardBoosterFinalPosition;
                        float rangeMax = influencer.transform.position.x < forwardBoosterFinalPosition
                            ? forwardBoosterFinalPosition
                            : influencer.transform.position.x;
                        List<SpeedInfluencer> nextInfluencers = influencers.Where(
                                obstacle =>
                                    obstacle.transform.position.x >= rangeMin && obstacle.transform.position.x <= rangeMax)
                            .ToList();

                        int count = nextInfluencers.Count;
                        if (count > 0)
                        {
                            List<SpeedInfluencer> obs = nextInfluencers.Where(obstacle =>
                                    !obstacle.tag.Contains("Board") && obstacle.tag != "BoostForward").ToList();

                            if (obs.Count > 0)
                            {
                                currentSpeed = obs[obs.Count - 1].GetSpeed(true);
                                speedList.Add(currentSpeed);
                            }
                        }

                        influencers = influencers.Except(nextInfluencers).ToList();
                        i += count > 0 ? count + 1 : 1;
                    }
                }
                // Second pass sums travel time: minX to the first remaining influencer at the
                // starting speed, then each gap, taking the next entry of speedList at every
                // SpeedBooster and adding 0.3 seconds plus the travel from the landing point after
                // every push.
                i = 1;
                int speedListCount = 0;
                SpeedInfluencer prevInfluencer;
                SpeedInfluencer.InfluencerType influencerType;
                currentSpeed = speedList[speedListCount++];
                duration = Mathf.Abs(influencers[0].transform.position.x - minX) / (5f * currentSpeed);
                for (; i < influencers.Count; i++)
                {
                    prevInfluencer = influencers[i - 1];
                    SpeedInfluencer nextInfluencer = influencers[i];
                    influencerType = prevInfluencer.GetInfluencerType();
                    if (influencerType == SpeedInfluencer.InfluencerType.SpeedBooster)
                    {
                        if (speedListCount < speedList.Count)
                        {
                        currentSpeed = speedList[speedListCount++];
                        }
                        float timeDifference =
                            Mathf.Abs(nextInfluencer.transform.position.x - prevInfluencer.transform.position.x) /
                            (5f * currentSpeed);
                        duration += timeDifference;
                    }
                    else
                    {
                        float speed = influencerType == SpeedInfluencer.InfluencerType.ForwardBooster
                                ? prevInfluencer.GetSpeed(currentSpeed <= 2f)
                                : (influencerType == SpeedInfluencer.InfluencerType.SlowDownBattery
                                    ? prevInfluencer.GetSpeed(true)
                                    : prevInfluencer.GetSpeed(currentSpeed <= 2f));
                        float xIncrement = 0.3f * speed;
                        float forwardBoosterFinalPosition = prevInfluencer.transform.position.x + xIncrement;
                        duration += 0.3f;
                            duration += Mathf.Abs(nextInfluencer.transform.position.x - forwardBoosterFinalPosition) / 
                                                (5f * currentSpeed);
                    }
                }
                prevInfluencer = influencers[i - 1];
                influencerType = prevInfluencer.GetInfluencerType();
                if (influencerType == SpeedInfluencer.InfluencerType.SpeedBooster)
                {
                        if (speedListCount < speedList.Count)
                        {
                        currentSpeed = speedList[speedListCount++];
                        }
                    duration += Mathf.Abs(target.transform.position.x -
                                                  influencers[i - 1].transform.position.x) /
                                        (5f * currentSpeed);
                    leftoverDistance = leftoverTime = -1f;
                }
                else
                {
                    float speed = influencerType == SpeedInfluencer.InfluencerType.ForwardBooster
                            ? prevInfluencer.GetSpeed(currentSpeed <= 2f)
                            : (influencerType == SpeedInfluencer.InfluencerType.SlowDownBattery
                                ? prevInfluencer.GetSpeed(true)
                                : prevInfluencer.GetSpeed(currentSpeed <= 2f));
                    float xIncrement = 0.3f * speed;
                    float forwardBoosterFinalPosition = prevInfluencer.transform.position.x + xIncrement;

                    // A target inside the last push is reached partway through it: a push of speed
                    // 10 from x 10 lands at 13, so a target at 12 takes 1 / 50 = 0.02 seconds,
                    // leaving 0.28 seconds and 1 unit of the push.
                    if (forwardBoosterFinalPosition > target.transform.position.x)
                    {
                        float timeToTarget = Mathf.Abs(target.transform.position.x - forwardBoosterFinalPosition) /
                                             (5f * speed);
                        duration += timeToTarget;
                        leftoverTime = 0.3f - timeToTarget;
                        leftoverDistance = forwardBoosterFinalPosition - target.transform.position.x;
                    }
                    else
                    {
                        duration += 0.3f;
                        duration += Mathf.Abs(target.transform.position.x - forwardBoosterFinalPosition) /
                                            (5f * currentSpeed);
                        leftoverDistance = leftoverTime = -1f;
                    }
                }
            }
            else
            {
                duration = Mathf.Abs(target.transform.position.x - minX) /
                                         (5f * currentSpeed);
                leftoverDistance = leftoverTime = -1f;
            }
        }
        else
        {
            duration = Mathf.Abs(target.transform.position.x - minX) /
                                     (5f * currentSpeed);
            leftoverDistance = leftoverTime = -1f;
        }

        target.Speed = currentSpeed;
        target.SongTime = duration;
        target.LeftoverDistance = leftoverDistance;
        target.LeftoverTime = leftoverTime;
    }

    public void SetSpeedBoosterFixFlag(bool value)
    {
        fixedSpeedBoosters = value;
    }

    /// <summary>
    /// Update overwrites this value on its next frame outside playtest mode.
    /// </summary>
    public void ToggleKeyboardInput(bool value)
    {
        processInput = value;
    }

    /// <summary>
    /// Shows the line count against the whole-second limit, for example "12 / 90" for a 90.7 second
    /// song.
    /// </summary>
    public void ReportMusicLineCount()
    {
        musicLineCounter.text = string.Format("{0} / {1}", TotalMusicLines, (int)levelLength);
    }
}
