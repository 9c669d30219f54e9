/*
 * Drives the Slider on this GameObject with two step buttons that move its value by the active
 * level's slow-scroll amount. Each button is greyed out through UIEditorMode.ToggleButton while
 * the slider sits at that button's end. Start caches the Slider, so it must run before any scroll
 * or interactability call.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICameraSlider : MonoBehaviour
{
    #region Button Variables

    [Tooltip("Options for music selection")]
    [SerializeField]
    private Button leftSlowScrollButton;

    [Tooltip("Options for music selection")]
    [SerializeField]
    private Button rightSlowScrollButton;

    private Slider sliderComponent;

    [SerializeField]
    private UIEditorMode editorModeUI;

    #endregion

    #region Unity Methods

    private void Start()
    {
        // Left starts disabled and right enabled, which matches a slider resting at its minimum
        // value.
        editorModeUI.ToggleButton(leftSlowScrollButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(rightSlowScrollButton.gameObject.GetComponent<CanvasGroup>(), true);

        sliderComponent = GetComponent<Slider>();
    }

    #endregion

    #region Other Methods

    public void SetButtonInteractability()
    {
        // Exact float comparison works here because Slider clamps its value, so a step past either
        // end lands exactly on minValue or maxValue.
        editorModeUI.ToggleButton
        (
            leftSlowScrollButton.gameObject.GetComponent<CanvasGroup>(),
            !(sliderComponent.value == sliderComponent.minValue)
        );

        editorModeUI.ToggleButton
        (
            rightSlowScrollButton.gameObject.GetComponent<CanvasGroup>(),
            !(sliderComponent.value == sliderComponent.maxValue)
        );
    }

    public void ScrollLeftSlowly()
    {
        // With minValue 0, a value of 0.3 and a step of 0.5 end at 0, not -0.2, because the slider
        // clamps.
        sliderComponent.value -= LevelManager.Instance.GetActiveCreatedLevel().GetSlowScroll();
    }

    public void ScrollRightSlowly()
    {
        sliderComponent.value += LevelManager.Instance.GetActiveCreatedLevel().GetSlowScroll();
    }

    #endregion
}
