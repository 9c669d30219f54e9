/*
 * Drives the music line panel's buttons in response to LevelManager events and forwards button
 * clicks to the active level's LevelController. Awake caches the sibling UIEditorMode and
 * subscribes four static event handlers, and OnDestroy removes the same four. The controller
 * reference is set only when OnLevelCreated fires, so the playback, save, clear and exit calls
 * depend on a level having been created first. While generation runs, only pause and stop are
 * enabled. When generation ends, save, clear and close are enabled and playback is disabled, and
 * clearing re-enables play.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

// Script to manage music line generation UI
public class UIMusicLineOptions : MonoBehaviour {
    [Tooltip("Panel for Buttons relating to music line generation")]
    [SerializeField] GameObject musicLineOptions;
    [Tooltip("Button to save generated music lines (creates a popup saying whether or not the line generation was successful")]
    [SerializeField] Button playButton;
    [Tooltip("Button to save generated music lines (creates a popup saying whether or not the line generation was successful")]
    [SerializeField] Button pauseButton;
    [Tooltip("Button to save generated music lines (creates a popup saying whether or not the line generation was successful")]
    [SerializeField] Button stopButton;
    [Tooltip("Button to save generated music lines (creates a popup saying whether or not the line generation was successful")]
    [SerializeField] Button saveLinesButton;
    [Tooltip("Button to clear music lines")]
    [SerializeField] Button clearLinesButton;
    [Tooltip("Button to close out of music line menu (creates a popup warning the player about clearing away unsaved lines")]
    [SerializeField] Button closeButton;

    /// <summary>
    /// Stays null until OnLevelCreated fires, so every method that calls through it needs that
    /// event to have run first.
    /// </summary>
    LevelController levelController;
    UIEditorMode editorModeUI;

    void Awake() {
        // UIEditorMode must sit on this same GameObject, because every button toggle in this class
        // goes through it.
        editorModeUI = gameObject.GetComponent<UIEditorMode>();

        // These are static events holding a reference to this instance, so OnDestroy must
        // unsubscribe each handler added here.
        LevelManager.OnLevelCreated += SetLevelController;
        LevelManager.OnLineGenerationStart += ShowMusicLineUI;
        LevelManager.OnLineGenerationEnd += EnableMusicLineOptions;
        LevelManager.OnMusicLineMenuClose += HideMusicLineUI;
    }

    void OnDestroy() {
        LevelManager.OnLevelCreated -= SetLevelController;
        LevelManager.OnLineGenerationStart -= ShowMusicLineUI;
        LevelManager.OnLineGenerationEnd -= EnableMusicLineOptions;
        LevelManager.OnMusicLineMenuClose -= HideMusicLineUI;
    }

    // Get LevelController from current active level
    void SetLevelController() {
        // Re-fetched on each OnLevelCreated, so it always follows the most recently created level.
        levelController = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().GetComponent<LevelController>();
    }
    

    // Show UI for music line generation mode
    void ShowMusicLineUI() {
        // Each toggled button needs a CanvasGroup component, since that is what ToggleButton
        // receives.
        editorModeUI.ToggleButton(playButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(pauseButton.gameObject.GetComponent<CanvasGroup>(), true);
        editorModeUI.ToggleButton(stopButton.gameObject.GetComponent<CanvasGroup>(), true);
        editorModeUI.ToggleButton(saveLinesButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(clearLinesButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(closeButton.gameObject.GetComponent<CanvasGroup>(), false);
        musicLineOptions.SetActive(true);
    }

    // Hide music line UI
    void HideMusicLineUI() {
        musicLineOptions.SetActive(false);
    }

    // Play the level music at the start of the line
    public void PlayMusic() {
        // Mirrors the generation-start state: play is off while music runs, and pause and stop are
        // on.
        editorModeUI.ToggleButton(playButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(pauseButton.gameObject.GetComponent<CanvasGroup>(), true);
        editorModeUI.ToggleButton(stopButton.gameObject.GetComponent<CanvasGroup>(), true);
        levelController.PlayMusic();
    }

    // Pause level music
    public void PauseMusic() {
        // Pausing swaps which of play and pause is available, and leaves stop unchanged.
        editorModeUI.ToggleButton(playButton.gameObject.GetComponent<CanvasGroup>(), true);
        editorModeUI.ToggleButton(pauseButton.gameObject.GetComponent<CanvasGroup>(), false);
        levelController.PauseMusic();
    }
    
    // Stop level music returning the song back to the beginning of the line
    public void StopMusic() {
        // No button states change here, so play stays in whatever state PlayMusic or PauseMusic
        // left it.
        levelController.StopMusic();
    }

    // Enable buttons for save / clear / edit once line has been generated
    public void EnableMusicLineOptions() {
        // With a line generated, playback is disabled and the save, clear and close actions become
        // available.
        editorModeUI.ToggleButton(playButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(pauseButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(stopButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(saveLinesButton.gameObject.GetComponent<CanvasGroup>(), true);
        editorModeUI.ToggleButton(clearLinesButton.gameObject.GetComponent<CanvasGroup>(), true);
        editorModeUI.ToggleButton(closeButton.gameObject.GetComponent<CanvasGroup>(), true);
    }
    
    // Save generated music lines
    public void SaveMusicLines() {
        levelController.SaveMusicLines();
    }

    // Clear music lines
    public void ClearMusicLines() {
        levelController.ClearMusicLines();
        // Only play is re-enabled after clearing, and save, clear and close keep their enabled
        // state.
        editorModeUI.ToggleButton(playButton.gameObject.GetComponent<CanvasGroup>(), true);
    }
    
    // Exit line generation : start looking for obstacles
    public void ExitLineGeneration() {
        levelController.ExitLineGeneration();
    }

    // Generate music line
    public void GenerateMusicLine(BaseEventData eventData) {
       // The event data from the UI trigger is unused, and the level is looked up fresh rather
       // than through the cached controller, with false passed to it.
       ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().GenerateMusicLine(false);
    }
}
