using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Shows one settings page for the active trigger and copies it back on save. Every page is filled
/// from the trigger, but save writes only the page that matches the trigger type.
/// </summary>
public class UITrigger : MonoBehaviour {
    #region Variables.
    [SerializeField] List<GameObject> triggerMenus;
    [SerializeField] TranslateTrigger menuTitle;
    [SerializeField] List<string> appearMethods;

    // Move.
    [SerializeField] InputField moveXField;
    [SerializeField] Toggle moveXFollowToggle;
    [SerializeField] Slider moveXSlider;

    [SerializeField] InputField moveYField;
    [SerializeField] Toggle moveYFollowToggle;
    [SerializeField] Slider moveYSlider;

    [SerializeField] InputField moveGroupField;
    [SerializeField] Dropdown moveEasingDropdown;
    [SerializeField] InputField moveDurationField;
    [SerializeField] Slider moveDurationSlider;
    [SerializeField] Toggle moveAlwaysActiveToggle;
    [SerializeField] Toggle moveOnEnterToggle;
    [SerializeField] Toggle moveOnStartToggle;

    // Rotate.
    [SerializeField] Toggle rotateClockwiseToggle;
    [SerializeField] Toggle rotateCounterclockwiseToggle;
    [SerializeField] Dropdown rotateEasingDropdown;
    [SerializeField] InputField rotateSpeedField;
    [SerializeField] Slider rotateSpeedSlider;
    [SerializeField] InputField rotateCountField;
    [SerializeField] Slider rotateCountSlider;

    [SerializeField] InputField rotateRotationGroupField;
    [SerializeField] InputField rotateCenterGroupField;

    [SerializeField] Toggle rotateAlwaysActiveToggle;
    [SerializeField] Toggle rotateOnEnterToggle;
    [SerializeField] Toggle rotateOnStartToggle;

    // Flash.
    [SerializeField] InputField flashDelayField;
    [SerializeField] Slider flashDelaySlider;

    [SerializeField] InputField flashGroupField;

    [SerializeField] Toggle flashOnEnterToggle;
    [SerializeField] Toggle flashOnStartToggle;

    // Appear/Disappear.
    [SerializeField] Text appearMethodText;
    [SerializeField] InputField appearGroupField;

    [SerializeField] Toggle appearOnEnterToggle;
    [SerializeField] Toggle appearOnStartToggle;

    /// <summary>
    /// Index into appearMethods. It must stay within 0..Count-1, because Start and
    /// ChooseAppearanceMethod index the list with it directly.
    /// </summary>
    int currentMethod;
    Trigger trigger;
    /// <summary>
    /// One pair of flags is shared by every text box and slider pair. Each flag is raised by one
    /// side of a pair and cleared by the other side's handler, which fires from that change. This
    /// stops each update from echoing back.
    /// </summary>
    bool valueSetBySlider;
    bool valueSetByTextbox;
    #endregion

    #region Methods.
    /// <summary>
    /// Loads all of the information stored within the trigger.
    /// </summary>
    void Start() {
        // If no trigger is active, the menu scene unloads itself instead of showing empty pages.
        trigger = LevelManager.Instance.GetActiveCreatedLevel().
            GetLevelController().GetActiveTrigger();

        if (trigger != null) {
            Trigger.TriggerType myType = trigger.GetTriggerType();
            menuTitle.TranslateTitle(myType);

            // The enum's numeric value picks the page, so triggerMenus must be ordered like
            // Trigger.TriggerType.
            int index = System.Convert.ToInt32(myType);
            for (int i = 0; i < triggerMenus.Count; i++) {
                triggerMenus[i].SetActive(i == index);
            }

            int groupID = trigger.GetGroupID();
            bool alwaysActive = trigger.GetAlwaysActiveFlag();
            bool onEnter = trigger.GetEnterActivationFlag();
            bool onStart = trigger.GetStartActivationFlag();
            int easingChoice = trigger.GetEasingChoice();
            float duration = trigger.GetDuration();
            currentMethod = trigger.GetAppearanceMethod();

            // Move.
            float[] distances = trigger.GetDistances();
            bool[] followFlags = trigger.GetFollowFlags();

            // The trigger must return at least two distances and two follow flags, x first and y
            // second.
            moveXField.text = distances[0].ToString();
            moveXSlider.value = distances[0];
            moveXFollowToggle.isOn = followFlags[0];

            moveYField.text = distances[1].ToString();
            moveYSlider.value = distances[1];
            moveYFollowToggle.isOn = followFlags[1];

            moveGroupField.text = groupID.ToString();
            moveEasingDropdown.value = easingChoice;
            moveDurationField.text = duration.ToString();
            moveDurationSlider.value = duration;
            moveAlwaysActiveToggle.isOn = alwaysActive;
            moveOnEnterToggle.isOn = onEnter;
            moveOnStartToggle.isOn = onStart;

            // Rotate.
            int centerGroupID = trigger.GetCenterGroupID();
            bool clockwise = trigger.GetClockwiseFlag();
            float speed = trigger.GetSpeed();

            // The two direction toggles are set as opposites, so exactly one starts on.
            rotateClockwiseToggle.isOn = clockwise;
            rotateCounterclockwiseToggle.isOn = !clockwise;

            // The same group ID is shown on every page, so switching the type keeps the number.
            rotateRotationGroupField.text = groupID.ToString();
            rotateCenterGroupField.text = centerGroupID.ToString();

            rotateEasingDropdown.value = easingChoice;
            rotateSpeedField.text = speed.ToString();
            rotateSpeedSlider.value = speed;
            // Duration serves as the rotate count here and as the flash delay below. Save writes
            // only the one for the current type.
            rotateCountField.text = duration.ToString();
            rotateCountSlider.value = duration;

            rotateAlwaysActiveToggle.isOn = alwaysActive;
            rotateOnEnterToggle.isOn = onEnter;
            rotateOnStartToggle.isOn = onStart;

            // Flash.
            flashDelayField.text = duration.ToString();
            flashDelaySlider.value = duration;

            flashGroupField.text = groupID.ToString();

            flashOnEnterToggle.isOn = onEnter;
            flashOnStartToggle.isOn = onStart;

            // Appear.
            appearGroupField.text = groupID.ToString();

            appearOnEnterToggle.isOn = onEnter;
            appearOnStartToggle.isOn = onStart;

            appearMethodText.text = appearMethods[currentMethod];

        } else {
            // Unloading by name only works while the scene is loaded under this exact name.
            SceneManager.UnloadScene("Trigger Menu");
        }
    }
    #endregion
    #region Methods (Move).
    /// <summary>
    /// Increases the value of the group ID field by one.
    /// </summary>
    public void IncrementMoveGroupValue() {
        // Text that isn't an integer is left as is. The upper bound is inclusive: 999 becomes
        // 1000, and 1000 stays 1000. The other group fields step the same way.
        int groupID;
        bool success = int.TryParse(moveGroupField.text, out groupID);

        if (success && groupID < 1000) {
            groupID++;
            moveGroupField.text = groupID.ToString();
        }
    }

    /// <summary>
    /// Decreases the value of the group ID field by one.
    /// </summary>
    public void DecrementMoveGroupValue() {
        int groupID;
        bool success = int.TryParse(moveGroupField.text, out groupID);

        // A typed value outside 1..1000 is still stepped in the allowed direction, for example 0
        // becomes 1 via increment only, and decrement leaves it.
        if (success && groupID > 1) {
            groupID--;
            moveGroupField.text = groupID.ToString();
        }
    }
    #endregion
    #region Methods (Rotate).
    /// <summary>
    /// Increments the rotation group ID by one.
    /// </summary>
    public void IncrementRotateRotationGroupValue() {
        int groupID;
        bool success = int.TryParse(rotateRotationGroupField.text, out groupID);

        if (success && groupID < 1000) {
            groupID++;
            rotateRotationGroupField.text = groupID.ToString();
        }
    }

    /// <summary>
    /// Decrements the rotation group ID by one.
    /// </summary>
    public void DecrementRotateRotationGroupValue() {
        int groupID;
        bool success = int.TryParse(rotateRotationGroupField.text, out groupID);

        if (success && groupID > 1) {
            groupID--;
            rotateRotationGroupField.text = groupID.ToString();
        }
    }

    /// <summary>
    /// Increments the center group ID by one.
    /// </summary>
    public void IncrementRotateCenterGroupValue() {
        int groupID;
        bool success = int.TryParse(rotateCenterGroupField.text, out groupID);

        if (success && groupID < 1000) {
            groupID++;
            rotateCenterGroupField.text = groupID.ToString();
        }
    }

    /// <summary>
    /// Decrements the center group ID by one.
    /// </summary>
    public void DecrementRotateCenterGroupValue() {
        int groupID;
        bool success = int.TryParse(rotateCenterGroupField.text, out groupID);

        if (success && groupID > 1) {
            groupID--;
            rotateCenterGroupField.text = groupID.ToString();
        }
    }
    #endregion
    #region Methods (Flash).
    /// <summary>
    /// Increments the group ID by one.
    /// </summary>
    public void IncrementFlashGroupValue() {
        int groupID;
        bool success = int.TryParse(flashGroupField.text, out groupID);

        if (success && groupID < 1000) {
            groupID++;
            flashGroupField.text = groupID.ToString();
        }
    }

    /// <summary>
    /// Decrements the group ID by one.
    /// </summary>
    public void DecrementFlashGroupValue() {
        int groupID;
        bool success = int.TryParse(flashGroupField.text, out groupID);

        if (success && groupID > 1) {
            groupID--;
            flashGroupField.text = groupID.ToString();
        }
    }
    #endregion
    #region Methods (Appear).
    /// <summary>
    /// Increments the group ID by one.
    /// </summary>
    public void IncrementAppearGroupValue() {
        int groupID;
        bool success = int.TryParse(appearGroupField.text, out groupID);

        if (success && groupID < 1000) {
            groupID++;
            appearGroupField.text = groupID.ToString();
        }
    }

    /// <summary>
    /// Decrements the group ID by one.
    /// </summary>
    public void DecrementAppearGroupValue() {
        int groupID;
        bool success = int.TryParse(appearGroupField.text, out groupID);

        if (success && groupID > 1) {
            groupID--;
            appearGroupField.text = groupID.ToString();
        }
    }

    /// <summary>
    /// Cycles through the methods list.
    /// </summary>
    /// <param name="choice">The direction the choice cycles.</param>
    public void ChooseAppearanceMethod(int choice) {
        // If at the beginning of the list and trying to go backwards, wrap the list downward.
        if (currentMethod == 0 && choice < 0) {
            // With 3 methods, stepping back from 0 gives 2, and stepping forward from 2 gives 0.
            currentMethod = appearMethods.Count - 1;
        } else if (currentMethod == appearMethods.Count - 1 && choice > 0) {       // If at the end of the list and trying to go forward, wrap the list upward.
            currentMethod = 0;
        } else {                    // Otherwise, just increment normally through the list.
            // Only the ends wrap, so choice is expected to be -1 or +1. A larger step would move
            // past the list bounds.
            currentMethod += choice;
        }

        appearMethodText.text = appearMethods[currentMethod];
    }
    #endregion
    #region Methods (Field/Slider).
    /// <summary>
    /// Sets the x distance based on the field.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetXDistanceByTextbox(string value) {
        // Skipped when the change came from the slider, so the slider isn't set again from its own
        // value.
        if (!valueSetBySlider) {
            float parsed;
            if (float.TryParse(value, out parsed)) {
                valueSetByTextbox = true;
                // Assigning the value fires the slider handler, which sees valueSetByTextbox, skips
                // writing the text, and clears the flag. Text that isn't a float in the current
                // culture leaves the slider as is.
                moveXSlider.value = parsed;
            }
        }

        // Cleared here so the next typed value updates the slider again.
        valueSetBySlider = false;
    }

    /// <summary>
    /// Sets the distance value on the x axis based on the slider.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetXDistanceBySlider(float value) {
        // Skipped when the change came from the text box, so the field isn't rewritten while
        // typing, for example "1." would be rewritten to "1".
        if (!valueSetByTextbox) {
            valueSetBySlider = true;
            moveXField.text = value.ToString();
        }

        // Cleared here so the next slider drag updates the text again.
        valueSetByTextbox = false;
    }

    /// <summary>
    /// Sets the y distance based on the field.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetYDistanceByTextbox(string value) {
        if (!valueSetBySlider) {
            float parsed;
            if (float.TryParse(value, out parsed)) {
                valueSetByTextbox = true;
                moveYSlider.value = parsed;
            }
        }

        valueSetBySlider = false;
    }

    /// <summary>
    /// Sets the distance value on the y axis based on the slider.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetYDistanceBySlider(float value) {
        if (!valueSetByTextbox) {
            valueSetBySlider = true;
            moveYField.text = value.ToString();
        }

        valueSetByTextbox = false;
    }

    /// <summary>
    /// Sets the move duration based on the field.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetMoveDurationByTextbox(string value) {
        if (!valueSetBySlider) {
            float parsed;
            if (float.TryParse(value, out parsed)) {
                valueSetByTextbox = true;
                moveDurationSlider.value = parsed;
            }
        }

        valueSetBySlider = false;
    }

    /// <summary>
    /// Sets the move duration value based on the slider.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetMoveDurationBySlider(float value) {
        if (!valueSetByTextbox) {
            valueSetBySlider = true;
            moveDurationField.text = value.ToString();
        }

        valueSetByTextbox = false;
    }
    /// <summary>
    /// Sets the rotate speed based on the field.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetRotateSpeedByTextbox(string value) {
        if (!valueSetBySlider) {
            float parsed;
            if (float.TryParse(value, out parsed)) {
                valueSetByTextbox = true;
                rotateSpeedSlider.value = parsed;
            }
        }

        valueSetBySlider = false;
    }

    /// <summary>
    /// Sets the rotate speed value based on the slider.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetRotateSpeedBySlider(float value) {
        if (!valueSetByTextbox) {
            valueSetBySlider = true;
            rotateSpeedField.text = value.ToString();
        }

        valueSetByTextbox = false;
    }

    /// <summary>
    /// Sets the rotate duration based on the field.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetRotateDurationByTextbox(string value) {
        if (!valueSetBySlider) {
            float parsed;
            if (float.TryParse(value, out parsed)) {
                valueSetByTextbox = true;
                rotateCountSlider.value = parsed;
            }
        }

        valueSetBySlider = false;
    }

    /// <summary>
    /// Sets the rotate duration value based on the slider.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetRotateDurationBySlider(float value) {
        if (!valueSetByTextbox) {
            valueSetBySlider = true;
            rotateCountField.text = value.ToString();
        }

        valueSetByTextbox = false;
    }

    /// <summary>
    /// Sets the flash delay based on the field.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetFlashDelayByTextbox(string value) {
        if (!valueSetBySlider) {
            float parsed;
            if (float.TryParse(value, out parsed)) {
                valueSetByTextbox = true;
                flashDelaySlider.value = parsed;
            }
        }

        valueSetBySlider = false;
    }

    /// <summary>
    /// Sets the flash delay value based on the slider.
    /// </summary>
    /// <param name="value">The value passed in.</param>
    public void SetFlashDelayBySlider(float value) {
        if (!valueSetByTextbox) {
            valueSetBySlider = true;
            flashDelayField.text = value.ToString();
        }

        valueSetByTextbox = false;
    }
    #endregion
    #region Methods (Save and Exit).
    /// <summary>
    /// Saves the settings for the trigger.
    /// </summary>
    public void SaveTrigger() {
        // Move.
        trigger.SetDistances(moveXSlider.value, moveYSlider.value);
        // Float values are saved from the sliders, not the text boxes, so they rely on the pairs
        // having been kept in step.
        trigger.SetFollowFlags(moveXFollowToggle.isOn, moveYFollowToggle.isOn);

        // Rotate.
        trigger.SetClockwiseFlag(rotateClockwiseToggle.isOn);
        trigger.SetSpeed(rotateSpeedSlider.value);
        // Distances, follow flags, rotation settings, the center group and the appearance method
        // are written for every type. The center group text must parse as an integer even when the
        // trigger isn't a rotate trigger.
        trigger.SetCenterGroupID(System.Convert.ToInt32(rotateCenterGroupField.text));

        // Appear/Disappear.
        trigger.SetAppearanceMethod(currentMethod);

        // Duration, activation flags, group and easing come from the page for the current type
        // only. Values on other pages are discarded.
        switch (trigger.GetTriggerType()) {
            case Trigger.TriggerType.Move:
                trigger.SetDuration(moveDurationSlider.value);
                trigger.SetAlwaysActiveFlag(moveAlwaysActiveToggle.isOn);
                trigger.SetStartActivationFlag(moveOnStartToggle.isOn);
                trigger.SetEnterActivationFlag(moveOnEnterToggle.isOn);

                // The group text must hold an integer here. The step buttons keep it one, but
                // typed text is parsed as is.
                trigger.SetGroupID(System.Convert.ToInt32(moveGroupField.text));
                trigger.SetEasingChoice(moveEasingDropdown.value);
                break;

            case Trigger.TriggerType.Rotate:
                trigger.SetDuration(rotateCountSlider.value);
                trigger.SetAlwaysActiveFlag(rotateAlwaysActiveToggle.isOn);
                trigger.SetStartActivationFlag(rotateOnStartToggle.isOn);
                trigger.SetEnterActivationFlag(rotateOnEnterToggle.isOn);

                trigger.SetGroupID(System.Convert.ToInt32(rotateRotationGroupField.text));
                trigger.SetEasingChoice(rotateEasingDropdown.value);
                break;

            case Trigger.TriggerType.Flash:
                trigger.SetDuration(flashDelaySlider.value);
                // Flash has no always-active toggle, so it is forced on, and easing is reset to
                // the first choice.
                trigger.SetAlwaysActiveFlag(true);
                trigger.SetStartActivationFlag(flashOnStartToggle.isOn);
                trigger.SetEnterActivationFlag(flashOnEnterToggle.isOn);

                trigger.SetGroupID(System.Convert.ToInt32(flashGroupField.text));
                trigger.SetEasingChoice(0);
                break;

            case Trigger.TriggerType.Appear:
                // Appear has no duration, easing or always-active setting, so these are reset to 0
                // and false.
                trigger.SetDuration(0);
                trigger.SetAlwaysActiveFlag(false);
                trigger.SetStartActivationFlag(appearOnStartToggle.isOn);
                trigger.SetEnterActivationFlag(appearOnEnterToggle.isOn);

                trigger.SetGroupID(System.Convert.ToInt32(appearGroupField.text));
                trigger.SetEasingChoice(0);
                break;
        }

        // The panel closes only after every setter has run. If an earlier parse throws, the panel
        // stays open.
        SceneManager.UnloadScene("Trigger Menu");
    }
    #endregion
}
