/*
 * Runs one level trigger that drives grouped obstacles through multicast delegates, either when
 * play starts or when the player enters its 2D trigger collider. Obstacles join through
 * AssignDelegate, which subscribes their handlers by trigger type, and each obstacle also joins
 * OnTriggerStop. Activation starts a coroutine named by a string, so that the stop methods can end
 * it by the same name. Inside the Level Editor scene the trigger also listens to the static events
 * of LevelManager: it starts activation on trigger assignment, and it resets when a playtest
 * stops.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class Trigger : MonoBehaviour {

    // Private Fields

    private bool rotatesClockwise = true;
    private bool activatesOnEnter = true;

    /// <summary>
    /// Only type and the three display references are serialized by Unity. The other settings are
    /// private unserialized fields, filled by the setters or by CreateFromData.
    /// </summary>
    [SerializeField]
	private TriggerType type;
	private int easingChoice;
    private bool alwaysActive;

    private float speed;
    private float duration;
    private bool followsPlayerX;
    private bool followsPlayerY;
    private bool activatesOnStart;
    private int groupID;
    private int centerGroupID;
    private float xDistance;
    private float yDistance;
    private int appearanceMethod;

    private System.Collections.Generic.List<Obstacle> groupObstacles;

    /// <summary>
    /// Captured once in Awake so that OnDestroy unsubscribes from exactly the events that Awake
    /// subscribed to.
    /// </summary>
    private bool inLevelEditor;

    [SerializeField]
    private SpriteRenderer sprite;

    [SerializeField]
    private GameObject letterContainer;

    [SerializeField]
    private Text letterText;

    // Events

    public MoveEvent OnMove;
    public RotateEvent OnRotate;
    public FlashEvent OnFlash;
    public StopEvent OnTriggerStop;
    
    
    // MonoBehaviours

    private void Awake() {
        groupObstacles = new System.Collections.Generic.List<Obstacle>();
        inLevelEditor = SceneManager.GetSceneByName("Level Editor").isLoaded;

        letterText.text = groupID.ToString();

        // These are static events, so the matching removal in OnDestroy is needed; without it,
        // LevelManager would keep calling a destroyed trigger.
        if (inLevelEditor) {
            LevelManager.OnTriggersAssigned += OnPlay;
            LevelManager.OnPlaytestStop += ResetTrigger;
        }
    }

    private void OnDestroy() {
        if (inLevelEditor) {
            LevelManager.OnTriggersAssigned -= OnPlay;
            LevelManager.OnPlaytestStop -= ResetTrigger;
        }

        // Runs the stop handlers before destruction and then clears every subscriber.
        EditorStopTrigger();
    }


    // Public Methods

    public void OnPlay() {
        OnStartActivation();
    }
    

    // Getters/Setters

    public TriggerType GetTriggerType() {
        return type;
    }

    public int GetEasingChoice() {
        return easingChoice;
    }

    public void SetEasingChoice(int choice) {
        easingChoice = choice;
    }

    public bool GetClockwiseFlag() {
        return rotatesClockwise;
    }

    public void SetClockwiseFlag(bool value) {
        rotatesClockwise = value;
    }

    public bool GetAlwaysActiveFlag() {
        return alwaysActive;
    }

    public void SetAlwaysActiveFlag(bool value) {
        alwaysActive = value;
    }

    public float GetDuration() {
        return duration;
    }

    public void SetDuration(float duration) {
        this.duration = duration;
    }

    public bool GetStartActivationFlag() {
        return activatesOnStart;
    }

    public void SetStartActivationFlag(bool value) {
        activatesOnStart = value;
    }

    public bool GetEnterActivationFlag() {
        return activatesOnEnter;
    }

    public void SetEnterActivationFlag(bool value) {
        activatesOnEnter = value;
    }

    public int GetGroupID() {
        return groupID;
    }

    public void SetGroupID(int ID) {
        groupID = ID;
        letterText.text = groupID.ToString();
    }

    public int GetCenterGroupID() {
        return centerGroupID;
    }

    public void SetCenterGroupID(int ID) {
        centerGroupID = ID;
    }

    public float GetSpeed() {
        return speed;
    }

    public void SetSpeed(float speed) {
        this.speed = speed;
    }

    public float[] GetDistances() {
        return new float[] { xDistance, yDistance };
    }

    public void SetDistances(float x, float y) {
        xDistance = x;
        yDistance = y;
    }

    public bool[] GetFollowFlags() {
        return new bool[] { followsPlayerX, followsPlayerY };
    }

    public void SetFollowFlags(bool followX, bool followY) {
        followsPlayerX = followX;
        followsPlayerY = followY;
    }

    public int GetAppearanceMethod() {
        return appearanceMethod;
    }

    public void SetAppearanceMethod(int method) {
        appearanceMethod = method;
    }

    /// <summary>
    /// Does nothing unless activatesOnStart is set. Each call starts a new coroutine, so calling it
    /// again while one is running gives two concurrent runs.
    /// </summary>
    public void OnStartActivation() {
        if (activatesOnStart) {
            // A coroutine starts only when its delegate has subscribers. It runs up to its first
            // yield inside StartCoroutine, so the first delegate call happens immediately. Appear
            // does nothing.
            switch (type) {
                case TriggerType.Move:
                    if (OnMove != null) {
                        StartCoroutine("OnMoveTriggerBegin");
                    }
                    break;
                case TriggerType.Rotate:
                    if (OnRotate != null) {
                        StartCoroutine("OnRotateTriggerBegin");
                    }
                    break;
                case TriggerType.Flash:
                    if (OnFlash != null) {
                        StartCoroutine("OnFlashTriggerBegin");
                    }
                    break;
                case TriggerType.Appear:

                    break;
            }
        }
    }

    // MonoBehaviours

    private void OnTriggerEnter2D(Collider2D collision) {
        // Uses the same dispatch as OnStartActivation, but is gated by activatesOnEnter and by the
        // entering collider carrying the "Player" tag.
        if (activatesOnEnter && collision.tag == "Player") {
            switch (type) {
                case TriggerType.Move:
                    if (OnMove != null) {
                        StartCoroutine("OnMoveTriggerBegin");
                    }
                    break;
                case TriggerType.Rotate:
                    if (OnRotate != null) {
                        StartCoroutine("OnRotateTriggerBegin");
                    }
                    break;
                case TriggerType.Flash:
                    if (OnFlash != null) {
                        StartCoroutine("OnFlashTriggerBegin");
                    }
                    break;
                case TriggerType.Appear:

                    break;
            }
        }
    }


    // Private Methods

    private IEnumerator OnMoveTriggerBegin() {
        OnMove(followsPlayerX, followsPlayerY, xDistance, yDistance, duration);

        // Unless alwaysActive is set, this waits duration seconds and then fires OnTriggerStop.
        // With alwaysActive the coroutine ends right after the call and no stop is sent.
        if (!alwaysActive) {
            yield return new WaitForSeconds(duration);
            if (OnTriggerStop != null) {
                OnTriggerStop();
            }
        }
    }

    private IEnumerator OnRotateTriggerBegin() {
        // duration doubles as the rotation count and is truncated by the int cast. A duration of
        // 2.7 passes 2 rotations, while the stop below still waits the full 2.7 seconds.
        OnRotate(speed, (int)duration, rotatesClockwise, centerGroupID, alwaysActive);

        if (!alwaysActive) {
            yield return new WaitForSeconds(duration);
            if (OnTriggerStop != null) {
                OnTriggerStop();
            }
        }
    }

    /// <summary>
    /// Sets alpha to 0.5 at once, then every duration seconds toggles between 1 and 0.5: 0.5 at 0,
    /// 1 at duration, 0.5 at twice duration. The loop has no end, so only StopCoroutine ends it. It
    /// ignores alwaysActive and never fires OnTriggerStop itself.
    /// </summary>
    private IEnumerator OnFlashTriggerBegin() {
        float newAlpha = 0.5f;
        OnFlash(0.5f);

        while (true) {
            yield return new WaitForSeconds(duration);
            newAlpha = newAlpha != 1f ? 1f : 0.5f;
            OnFlash(newAlpha);
        }
    }

    private void OnAppearTriggerBegin() {
    }

    /// <summary>
    /// Subscribed to OnPlaytestStop in the editor. Afterwards the trigger has no subscribers, so
    /// obstacles must be assigned again before the next run.
    /// </summary>
    private void ResetTrigger() {
        EditorStopTrigger();
        ShowTrigger();
    }

    /// <summary>
    /// Stops only the coroutine that matches type; a stop by name does not affect coroutines of the
    /// other kinds.
    /// </summary>
    private void EditorStopTrigger() {
        switch (type) {
            case TriggerType.Move:
                StopCoroutine("OnMoveTriggerBegin");
                if (OnMove != null) {
                    foreach (var d in OnMove.GetInvocationList()) {
                        OnMove -= (MoveEvent)d;
                    }
                    OnMove = null;
                }
                break;
            case TriggerType.Rotate:
                StopCoroutine("OnRotateTriggerBegin");
                if (OnRotate != null) {
                    foreach (var d in OnRotate.GetInvocationList()) {
                        OnRotate -= (RotateEvent)d;
                    }
                    OnRotate = null;
                }
                break;
            case TriggerType.Flash:
                StopCoroutine("OnFlashTriggerBegin");
                if (OnFlash != null) {
                    foreach (var d in OnFlash.GetInvocationList()) {
                        OnFlash -= (FlashEvent)d;
                    }
                    OnFlash = null;
                }
                break;
            case TriggerType.Appear:

                break;
        }

        // Invokes the stop handlers before removing them, so every obstacle gets its last stop
        // call; clearing first would skip that call.
        if (OnTriggerStop != null) {
            OnTriggerStop();
            foreach (var d in OnTriggerStop.GetInvocationList()) {
                OnTriggerStop -= (StopEvent)d;
            }
            OnTriggerStop = null;
        }
    }

    /// <summary>
    /// Stops all three kinds of coroutine whatever the type is and fires OnTriggerStop. Unlike
    /// EditorStopTrigger, it keeps every subscriber attached, then shows the sprite and the label.
    /// </summary>
    public void VerificationStopTrigger() {
        StopCoroutine("OnMoveTriggerBegin");
        StopCoroutine("OnRotateTriggerBegin");
        StopCoroutine("OnFlashTriggerBegin");

        if (OnTriggerStop != null) {
            OnTriggerStop();
        }
        sprite.enabled = true;
        letterContainer.SetActive(true);
    }

    /// <summary>
    /// Snapshots the settings, including appearanceMethod, into a TriggerData in constructor order.
    /// </summary>
    public TriggerData GetData() {
        return new TriggerData(type, easingChoice, rotatesClockwise, alwaysActive, speed, duration, 
            followsPlayerX, followsPlayerY, activatesOnStart, activatesOnEnter, 
            groupID, centerGroupID, xDistance, yDistance, appearanceMethod);
    }

    /// <summary>
    /// Overwrites the settings from saved data. Follow flags and distances come as two-element
    /// arrays, with index 0 for x and index 1 for y, matching what GetFollowFlags and GetDistances
    /// produce.
    /// </summary>
    public void CreateFromData(TriggerData triggerData) {
        bool[] followFlags = triggerData.GetFollowFlags();
        float[] distances = triggerData.GetDistances();

        type = triggerData.GetTriggerType();
        easingChoice = triggerData.GetEasingChoice();
        rotatesClockwise = triggerData.GetClockwiseFlag();
        alwaysActive = triggerData.GetAlwaysActiveFlag();

        speed = triggerData.GetSpeed();
        duration = triggerData.GetDuration();
        followsPlayerX = followFlags[0];
        followsPlayerY = followFlags[1];
        activatesOnStart = triggerData.GetStartActivationFlag();
        activatesOnEnter = triggerData.GetEnterActivationFlag();
        groupID = triggerData.GetGroupID();
        centerGroupID = triggerData.GetCenterGroupID();
        xDistance = distances[0];
        yDistance = distances[1];

        letterText.text = groupID.ToString();
    }

    /// <summary>
    /// Subscribes the obstacle according to trigger type: Move always, Rotate only when the
    /// obstacle's always-rotating flag is true, and Flash only when the obstacle is not already
    /// flashing. Every type, Appear included, adds StopTriggerEffects, and repeated calls add the
    /// handlers again.
    /// </summary>
    public void AssignDelegate(Obstacle obstacle) {
        switch (type) {
            case TriggerType.Move:
                OnMove += obstacle.EnableMovement;
                break;
            case TriggerType.Rotate:
                if (obstacle.GetAlwaysRotatingFlag()) {
                    OnRotate += obstacle.EnableRotation;
                }
                break;
            case TriggerType.Flash:
                // Marking the obstacle as flashing keeps a second flash trigger from also driving
                // its alpha.
                if (!obstacle.GetFlashingFlag()) {
                    obstacle.SetFlashingFlag(true);
                    OnFlash += obstacle.SetAlpha;
                }
                break;
            case TriggerType.Appear:

                break;
        }

        OnTriggerStop += obstacle.StopTriggerEffects;
    }

    public void HideTrigger() {
        sprite.enabled = false;
        letterContainer.SetActive(false);
    }

    public void ShowTrigger() {
        sprite.enabled = true;
        letterContainer.SetActive(true);
    }


    // Delegates

    public delegate void MoveEvent(bool followsPlayerX, bool followsPlayerY, float xDistance, float yDistance, float duration);
    public delegate void RotateEvent(float speed, int rotations, bool rotatesClockwise, int centerGroupID, bool alwaysActive);
    public delegate void FlashEvent(float alpha);
    public delegate void StopEvent();

    
    // Enums

    public enum TriggerType {
        Move,
        Rotate,
        Flash,
        Appear
    }
}
