using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Coordinates the level editor and the play of downloaded levels. It keeps the active created or
/// downloaded level and the server entries chosen in the menus, and each Process method tells the
/// editor's screens what happened through the static events below.
/// </summary>
public class LevelManager : ManagerBehaviour<LevelManager>
{
    //Events

    public delegate void LevelCreatedAction();
    /// <summary>
    /// These events are static, so each subscriber stays referenced until it unsubscribes. An event
    /// is null while nobody subscribes, so raise it with ?.Invoke().
    /// </summary>
    public static event LevelCreatedAction OnLevelCreated;

    public delegate void EditorUpdateAction();
    public static event EditorUpdateAction OnEditorUpdate;

    public delegate void LayerChangedAction(int layer, bool viewingAllLayers);
    public static event LayerChangedAction OnLayerChanged;

    public delegate void LineGenerationStartAction();
    public static event LineGenerationStartAction OnLineGenerationStart;

    public delegate void LineGenerationEndAction();
    public static event LineGenerationEndAction OnLineGenerationEnd;

    public delegate void MusicLineMenuCloseAction();
    public static event MusicLineMenuCloseAction OnMusicLineMenuClose;

    public delegate void MusicLineEffectsMenuCloseAction();
    public static event MusicLineEffectsMenuCloseAction OnMusicLineEffectsMenuClose;

    public delegate void ExtraOptionsSelectedAction();
    public static event ExtraOptionsSelectedAction OnExtraOptionsSelected;

    public delegate void PlayerStartChangedAction(bool obstacleIsStart, int ID, bool isNewStart);
    public static event PlayerStartChangedAction OnPlayerStartChanged;

    public delegate void PlayerStartChosenAction(GameObject playerStart);
    public static event PlayerStartChosenAction OnPlayerStartChosen;

    public delegate void PlaytestStartAction();
    public static event PlaytestStartAction OnPlaytestStart;

    public delegate void PlaytestStopAction();
    public static event PlaytestStopAction OnPlaytestStop;

    public delegate void TriggersAssignedAction();
    public static event TriggersAssignedAction OnTriggersAssigned;

    public delegate void VerificationStartAction(bool firstAttempt);
    public static event VerificationStartAction OnVerificationStart;

    public delegate void VerificationEndAction(bool madeItToGoal, bool bothKeysCollected);
    public static event VerificationEndAction OnVerificationEnd;

    /// <summary>
    /// Menus drawn over the editor. While one of these scenes is loaded, keys belong to it.
    /// </summary>
    private static readonly string[] overlayScenes = { "DialogBox", "Trigger Menu", "Music Line Effects", "Extra Options" };

    // Level editor
    private CustomLevel activeCreatedLevel;
    private GameObject uiController;
    private GameObject levelMenu;
    private GameObject groupMenu;

    // Downloaded levels
    private DownloadedLevel activeDownloadedLevel;
    private ServerManager.ServerLevelEntry activeDownloadedLevelData;
    private ServerManager.ServerLevelEntry activeOtherDownloadedLevelData;
    private bool playingOtherUserLevel;
    private string downloadedLevelCreatorName;
    private AudioClip downloadedLevelMusic;

    #region Level Editor

    /// <summary>
    /// Called by the editor screen before it creates or opens a level. The screen's object holds
    /// every editor UI component. The two menus hold input fields, so shortcuts are off while they
    /// are open.
    /// </summary>
    public void InitializeControllers(GameObject levelMenu, GameObject groupMenu)
    {
        this.uiController = FindObjectOfType<UIPreEditor>().gameObject;
        this.levelMenu = levelMenu;
        this.groupMenu = groupMenu;
    }

    public GameObject GetUIController()
    {
        return uiController;
    }

    public CustomLevel GetActiveCreatedLevel()
    {
        return activeCreatedLevel;
    }

    public void SetActiveCreatedLevel(CustomLevel level)
    {
        activeCreatedLevel = level;
    }

    /// <summary>
    /// The level object carries the organizers that turn its parts into saved IDs and back.
    /// </summary>
    private ScriptableObjectController GetScriptableObjectController()
    {
        return activeCreatedLevel.GetComponent<ScriptableObjectController>();
    }

    public bool CanProcessInteractiveInput()
    {
        if ((levelMenu != null && levelMenu.activeSelf) || (groupMenu != null && groupMenu.activeSelf))
        {
            return false;
        }
        foreach (string sceneName in overlayScenes)
        {
            if (SceneManager.GetSceneByName(sceneName).isLoaded)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Builds the active level from a local save in either format.
    /// </summary>
    public void LoadLevel(UIMusicSelection musicSelection, LocalLevelData data)
    {
        activeCreatedLevel.CreateFromLevelData(data, uiController, musicSelection, GetScriptableObjectController());
    }

    public void LoadLevel(UIMusicSelection musicSelection, LevelData data)
    {
        activeCreatedLevel.CreateFromLevelData(data, uiController, musicSelection, GetScriptableObjectController());
    }

    /// <summary>
    /// Writes the active level to "LevelData{ID}" in the local format, which keeps start positions.
    /// The editor screen has already stored "SerializationMap"; its entry for this ID is marked
    /// for the new deserializer here, since that is how the data is now written.
    /// </summary>
    public void SaveLevel()
    {
        CustomLevel level = activeCreatedLevel;
        level.DecideLevelLength();
        int localID = level.GetLocalID();
        string dataName = string.Format("LevelData{0}", localID);

        LocalLevelData data = level.GetData(uiController, GetScriptableObjectController());
        PlayerPrefs.SetString(dataName, ConversionUtility.NewSerializeToString(data));

        Dictionary<int, LocalLevelDataEntry> serializationMap = PlayerPrefs.HasKey("SerializationMap")
            ? ConversionUtility.NewDeserializeFromString<Dictionary<int, LocalLevelDataEntry>>(PlayerPrefs.GetString("SerializationMap"))
            : new Dictionary<int, LocalLevelDataEntry>();
        serializationMap[localID] = new LocalLevelDataEntry(true, dataName);
        PlayerPrefs.SetString("SerializationMap", ConversionUtility.NewSerializeToString(serializationMap));
        PlayerPrefs.Save();

        level.OnLevelSave();
    }

    /// <summary>
    /// Uploads the active level in the server format. A level already on the server is updated
    /// under its server ID; a new one gets its ID from the server's reply. The dialog box is still
    /// open and shows the result.
    /// </summary>
    public void SubmitLevel()
    {
        CustomLevel level = activeCreatedLevel;
        level.DecideLevelLength();
        LevelData data = level.GetData(uiController, GetScriptableObjectController(), null);
        string levelData = ConversionUtility.SerializeToString(data);
        string username = ManagerBehaviour<ServerManager>.Instance.GetAccountInfoAtFieldValue("Username");

        StartCoroutine(ManagerBehaviour<ServerManager>.Instance.SendLevelDataToDatabase(level.GetServerID(), username, level.GetName(), level.GetDescription(), level.GetRating(),
            levelData, level.GetLengthClassification(), level.GetSongName(), DateTime.UtcNow, level.GetServerFlag(), ProcessLevelSubmission));
    }

    private void ProcessLevelSubmission(string reply, bool connected, bool success, int serverID)
    {
        CustomLevel level = activeCreatedLevel;
        Action acknowledgement = null;
        if (connected && success && level != null)
        {
            level.SetServerID(serverID);
            level.SetServerFlag(true);
            level.SetDatabaseFlag(true);
            // A level with a local save keeps that save in step with the server.
            if (PlayerPrefs.HasKey(string.Format("LevelData{0}", level.GetLocalID())))
            {
                SaveLevel();
            }
            ManagerBehaviour<DialogManager>.Instance.SetNotification(string.Format("Your level was uploaded! Its level ID is {0}.", serverID));
            acknowledgement = uiController.GetComponent<UIPreEditor>().HideSelectionMenu;
        }
        else if (!connected)
        {
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
        }
        else
        {
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.MySQLErrorFunc());
        }

        ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, acknowledgement);
        ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
        ManagerBehaviour<DialogManager>.Instance.SetClosingFlag(true);
        if (SceneManager.GetSceneByName("DialogBox").isLoaded)
        {
            ManagerBehaviour<DialogManager>.Instance.UpdateDialogUI();
        }
        else
        {
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }

    public void ProcessLevelCreation()
    {
        OnLevelCreated?.Invoke();
    }

    /// <summary>
    /// EditorUpdate is driven from the level's Update, not by each listener's own Update.
    /// </summary>
    public void ProcessEditorUpdate()
    {
        OnEditorUpdate?.Invoke();
    }

    /// <summary>
    /// Called every frame of a run; nothing in the game listens for it.
    /// </summary>
    public void ProcessPlayUpdate()
    {
    }

    public void ProcessLayerChange(int layer, bool viewingAllLayers)
    {
        OnLayerChanged?.Invoke(layer, viewingAllLayers);
    }

    /// <summary>
    /// The editor switches to its music line screen first, then the level starts recording lines.
    /// </summary>
    public void ProcessLineGenerationStart()
    {
        OnLineGenerationStart?.Invoke();
        activeCreatedLevel.StartLineGeneration();
    }

    public void ProcessLineGenerationEnd()
    {
        activeCreatedLevel.StopLineGeneration();
        OnLineGenerationEnd?.Invoke();
    }

    public void ProcessMusicLineMenuClose()
    {
        OnMusicLineMenuClose?.Invoke();
    }

    public void ProcessMusicLineEffectsMenuClose(bool hasUnsavedChanges)
    {
        if (hasUnsavedChanges)
        {
            activeCreatedLevel.OnMusicLineEffectsSaved();
        }
        OnMusicLineEffectsMenuClose?.Invoke();
    }

    public void ProcessExtraOptionSelection()
    {
        OnExtraOptionsSelected?.Invoke();
    }

    public void ProcessPlayerStartChange(bool obstacleIsStart, int ID, bool isNewStart)
    {
        OnPlayerStartChanged?.Invoke(obstacleIsStart, ID, isNewStart);
    }

    /// <summary>
    /// null means that no player start is chosen any more.
    /// </summary>
    public void ProcessPlayerStartChoice(GameObject playerStart)
    {
        OnPlayerStartChosen?.Invoke(playerStart);
    }

    /// <summary>
    /// triggers is null on a restart, when the triggers of the first attempt are still assigned.
    /// </summary>
    public void ProcessPlaytestStart(Dictionary<int, List<Trigger>> triggers)
    {
        activeCreatedLevel.StartPlaytesting(triggers);
        OnPlaytestStart?.Invoke();
    }

    public void ProcessTriggerAssignment()
    {
        OnTriggersAssigned?.Invoke();
    }

    public void ProcessPlaytestEnd()
    {
        OnPlaytestStop?.Invoke();
    }

    public void ProcessMusicLineCrossed(bool isLastLine, Sprite background, AnimationClip backgroundAnimation, AnimationClip whiteBackgroundAnimation,
                                        AnimationClip cameraAnimation, Color particleColor, GameObject obj, AnimationClip topSpikesAnimation,
                                        AnimationClip bottomSpikesAnimation, bool isSlowMoLine)
    {
        uiController.GetComponent<UIPlaytestMode>().ReflectChange(isLastLine, background, backgroundAnimation, whiteBackgroundAnimation,
                                                                   cameraAnimation, particleColor, obj, topSpikesAnimation,
                                                                   bottomSpikesAnimation, isSlowMoLine);
    }

    public void ProcessLevelVerificationStart(bool firstAttempt)
    {
        OnVerificationStart?.Invoke(firstAttempt);
    }

    public void ProcessLevelVerificationEnd(bool madeItToGoal, bool bothKeysCollected)
    {
        OnVerificationEnd?.Invoke(madeItToGoal, bothKeysCollected);
    }

    #endregion

    #region Downloaded Levels

    public DownloadedLevel GetActiveDownloadedLevel()
    {
        return activeDownloadedLevel;
    }

    /// <summary>
    /// The level registers itself once it is built, and its first run starts then.
    /// </summary>
    public void SetActiveDownloadedLevel(DownloadedLevel level)
    {
        activeDownloadedLevel = level;
        level.StartPlaying();
    }

    /// <summary>
    /// The player's own choice from the level lists.
    /// </summary>
    public ServerManager.ServerLevelEntry GetActiveDownloadedLevelData()
    {
        return activeDownloadedLevelData;
    }

    public void SetActiveDownloadedLevelData(ServerManager.ServerLevelEntry entry)
    {
        activeDownloadedLevelData = entry;
    }

    /// <summary>
    /// A level chosen from another user's profile. GetPlayingOtherUserLevelFlag tells which of the
    /// two entries is being played.
    /// </summary>
    public ServerManager.ServerLevelEntry GetActiveOtherDownloadedLevelData()
    {
        return activeOtherDownloadedLevelData;
    }

    public void SetActiveOtherDownloadedLevelData(ServerManager.ServerLevelEntry entry)
    {
        activeOtherDownloadedLevelData = entry;
    }

    public bool GetPlayingOtherUserLevelFlag()
    {
        return playingOtherUserLevel;
    }

    public void SetPlayingOtherUserLevelFlag(bool value)
    {
        playingOtherUserLevel = value;
    }

    public string GetDownloadedLevelCreatorName()
    {
        return downloadedLevelCreatorName;
    }

    public void SetDownloadedLevelCreatorName(string name)
    {
        downloadedLevelCreatorName = name;
    }

    /// <summary>
    /// LevelProfile reports the featured mark here; nothing in the game reads it back.
    /// </summary>
    public void SetDownloadedLevelFeaturedFlag(bool value)
    {
    }

    /// <summary>
    /// null means the level is played without music.
    /// </summary>
    public AudioClip GetDownloadedLevelMusic()
    {
        return downloadedLevelMusic;
    }

    public void SetDownloadedLevelMusic(AudioClip clip)
    {
        downloadedLevelMusic = clip;
    }

    #endregion
}
