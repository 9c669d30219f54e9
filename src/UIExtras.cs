/*
* UIExtras
* Handles the script for the Extras STTING WINDOW
* This allows users to hide items in the editor, etc
*/

using UnityEngine;
using UnityEngine.UI;

public class UIExtras : MonoBehaviour
{
    public Image IDvisibleImage;
    public Image IDmoveImage;

    public Image lineAddImage;
    public Image lineRemovalImage;

    public Sprite visibleIDspriteON;
    public Sprite visibleIDspriteOFF;
    public Sprite moveIDspriteON;
    public Sprite moveIDspriteOFF;


    /// <summary>
    /// Starts true, so the first IDVisibleToggle call passes false to the level.
    /// </summary>
    private bool IDvisibleBool = true;
    private bool IDmoveBool;
    public Button IDmoveButton;

    public Color enabledColor;
    public Color selectedColor;
    public Color disabledColor;

    private CustomLevel level;
    private LevelController levelController;

    /// <summary>
    /// Stays null until OnLevelCreated fires, so every toggle below needs a created level first.
    /// </summary>
    private void Awake()
    {
        LevelManager.OnLevelCreated += SetLevelController;
    }

    private void OnDestroy()
    {
        LevelManager.OnLevelCreated -= SetLevelController;
    }

    /// <summary>
    /// Caches the active level and its controller for the toggles.
    /// </summary>
    private void SetLevelController()
    {
        level = LevelManager.Instance.GetActiveCreatedLevel();
        levelController = level.GetLevelController();
    }

    /// <summary>
    ///     Toggles the visibility of level design so the user can make editing more easily
    /// </summary>
    public void IDVisibleToggle()
    {
        // The image and the level always receive the same new state.
        IDvisibleBool = !IDvisibleBool;
        IDvisibleImage.sprite = IDvisibleBool ? visibleIDspriteON : visibleIDspriteOFF;

        level.ToggleLineAppearance(IDvisibleBool);
    }

    public void IDMoveToggle()
    {
        if (IDmoveButton.interactable)
        {
            IDmoveBool = !IDmoveBool;
            IDmoveImage.sprite = IDmoveBool ? moveIDspriteON : moveIDspriteOFF;

            // Show/hide the lines
            if (IDmoveBool)
                level.DisplayMusicLineInvalRects();
            else
                level.HideMusicLineInvalRects();
        }
    }

    public void ToggleIDMoveButtonInteractability(bool interactable)
    {
        IDmoveButton.GetComponent<CanvasGroup>().interactable = interactable;
        // Turning the button off while move mode is on also ends move mode and hides the rects, so
        // the UI never shows move mode on an unusable button.
        if (IDmoveBool && !interactable)
        {
            IDmoveBool = false;
            IDmoveImage.sprite = moveIDspriteOFF;
            level.HideMusicLineInvalRects();
        }
    }

    /// <summary>
    /// Addition and removal are mutually exclusive. Turning one on clears the other, and the
    /// other's image always returns to enabledColor.
    /// </summary>
    public void ToggleMusicLineAdditionMode()
    {
        var value = levelController.GetMusicLineAdditionFlag();
        value = !value;
        lineAddImage.color = value ? selectedColor : enabledColor;
        lineRemovalImage.color = enabledColor;
        levelController.SetMusicLineAdditionFlag(value);

        // Turning addition off leaves the removal flag as it is.
        if (value)
            levelController.SetMusicLineRemovalFlag(false);
    }

    /// <summary>
    /// Mirror of ToggleMusicLineAdditionMode with the roles swapped.
    /// </summary>
    public void ToggleMusicLineRemovalMode()
    {
        var value = levelController.GetMusicLineRemovalFlag();
        value = !value;
        lineRemovalImage.color = value ? selectedColor : enabledColor;
        lineAddImage.color = enabledColor;
        levelController.SetMusicLineRemovalFlag(value);

        if (value)
            levelController.SetMusicLineAdditionFlag(false);
    }
}
