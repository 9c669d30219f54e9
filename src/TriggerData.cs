using System;
using UnityEngine;

/// <summary> A simple data class that contains all the information about a trigger. </summary>
[Serializable] public class TriggerData {
    public Trigger.TriggerType type;
    public int easingChoice;
    /// <summary>
    /// Only the clockwise flag defaults to true. Every other field starts at zero or false.
    /// </summary>
    public bool rotatesClockwise    = true;
    public bool alwaysActive;
    public float speed;
    public float duration;
    public bool followsPlayerX;
    public bool followsPlayerY;
    public bool activatesOnStart;
    public bool activatesOnEnter;
    public int groupID;
    public int centerGroupID;
    public float xDistance;
    public float yDistance;
    public int appearanceMethod;

    /// <summary>
    /// This constructor keeps those defaults, so a trigger built this way rotates clockwise.
    /// </summary>
    public TriggerData() {}

    /// <summary> Constructor for the class. </summary>
    public TriggerData(Trigger.TriggerType triggerType, int easing, bool clockwise, bool active, float speed, float duration,
                       bool followX, bool followY, bool onStart, bool onEnter, 
                       int group, int centerGroup, float x, float y, int method) {
        type              = triggerType;
        easingChoice      = easing;
        rotatesClockwise  = clockwise;
        alwaysActive      = active;
        this.speed        = speed;
        this.duration     = duration;
        followsPlayerX    = followX;
        followsPlayerY    = followY;
        activatesOnStart  = onStart;
        activatesOnEnter  = onEnter;
        groupID           = group;
        centerGroupID     = centerGroup;
        xDistance         = x;
        yDistance         = y;
        appearanceMethod  = method;
    }

    /// <summary> Copy constructor for the class. </summary>
    public TriggerData(TriggerData data) {
        // The copy reads through the getters. The paired values come back as two-element arrays,
        // with x at index 0 and y at index 1. A null argument throws NullReferenceException here.
        bool[] followFlags  = data.GetFollowFlags();
        float[] distances   = data.GetDistances();

        // Every field is a value type, so the copy shares nothing with the source. A new field
        // must also be copied here, or copies get its default.
        type                = data.GetTriggerType();
        easingChoice        = data.GetEasingChoice();
        rotatesClockwise    = data.GetClockwiseFlag();
        alwaysActive        = data.GetAlwaysActiveFlag();
        speed               = data.GetSpeed();
        duration            = data.GetDuration();
        activatesOnStart    = data.GetStartActivationFlag();
        activatesOnEnter    = data.GetEnterActivationFlag();
        groupID             = data.GetGroupID();
        centerGroupID       = data.GetCenterGroupID();
        appearanceMethod    = data.GetAppearanceMethod();

        followsPlayerX      = followFlags[0];
        followsPlayerY      = followFlags[1];
        xDistance           = distances[0];
        yDistance           = distances[1];
    }

    /// <summary> Gets the trigger type. </summary>
    /// <returns> The trigger type. </returns>
    public Trigger.TriggerType GetTriggerType() {
        return type;
    }

    /// <summary> Gets the choice of easing. </summary>
    public int GetEasingChoice() {
        return easingChoice;
    }

    /// <summary> Returns whether or not the obstacle rotates clockwise in rotation based triggers. </summary>
    /// <returns> The clockwise flag. </returns>
    public bool GetClockwiseFlag() {
        return rotatesClockwise;
    }

    /// <summary> Gets whether the trigger is always running. </summary>
    /// <returns> The always active flag. </returns>
    public bool GetAlwaysActiveFlag() {
        return alwaysActive;
    }

    /// <summary> Gets the amount of seconds the trigger takes to complete. </summary>
    /// <returns> The duration. </returns>
    public float GetDuration() {
        return duration;
    }

    /// <summary> Gets whether the trigger activates on start. </summary>
    /// <returns> The start activation flag. </returns>
    public bool GetStartActivationFlag() {
        return activatesOnStart;
    }

    /// <summary> Gets whether the trigger activates when the player touches it. </summary>
    /// <returns> The enter activation flag. </returns>
    public bool GetEnterActivationFlag() {
        return activatesOnEnter;
    }

    /// <summary> Gets the current grouping of the object. </summary>
    /// <returns> The group ID. </returns>
    public int GetGroupID() {
        return groupID;
    }

    /// <summary> Gets the center group ID. </summary>
    /// <returns> The center group ID. </returns>
    public int GetCenterGroupID() {
        return centerGroupID;
    }

    /// <summary> Gets the start speed of the trigger. </summary>
    /// <returns> The speed. </returns>
    public float GetSpeed() {
        return speed;
    }

    /// <summary> Gets the x and y distances. </summary>
    /// <returns> The distances. </returns>
    public float[] GetDistances() {
        // A new array is built on every call, so writing into it never changes the trigger.
        return new float[] { xDistance, yDistance };
    }

    /// <summary> Gets the x and y follow flags. </summary>
    /// <returns> The follow flags. </returns>
    public bool[] GetFollowFlags() {
        // A new array is built on every call, so writing into it never changes the trigger.
        return new bool[] { followsPlayerX, followsPlayerY };
    }

    /// <summary> Gets whether the trigger does an instantaneous or gradual appearance. </summary>
    public int GetAppearanceMethod() {
        return appearanceMethod;
    }
}
