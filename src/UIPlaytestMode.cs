/*
 * Switches the level editor between editing and playtesting, and also runs level verification.
 * Awake subscribes handlers to LevelManager's static events, and OnDestroy removes them.
 * ShowPlaytestUI sets the camera size to 5.5, turns on particles and spike rows, and moves the
 * follow parent to the player. HidePlaytestUI undoes this, restoring the saved camera size and the
 * starting positions. ReflectChange applies each music line's visuals and slow-motion, and on the
 * last line it spawns the level end. During verification, key pickups are recorded,
 * EvaluateVerificationResults reports whether the goal was reached and both keys were taken, and
 * PerformVerificationReset restarts the run from the first music line.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class UIPlaytestMode : MonoBehaviour
{
    [Tooltip("GameObject for the player")]
    [SerializeField] private DashPlayer player;
    [Tooltip("GameObject for the pet")]
    [SerializeField] private GameObject pet;
    [Tooltip("UI for the amount of attempts the player has made")]
    [SerializeField] private GameObject attemptsCanvas;
    [Tooltip("Central hub that follows the player")]
    [SerializeField] private GameObject mainParent;
    [SerializeField] private EditorProgressBarScript editorProgressBar;
    [SerializeField] private GameObject onScreenButton;
    [Tooltip("Background color")]
    [SerializeField] private Image backgroundGradient;
    [Tooltip("Upper set of level spikes")]
    [SerializeField] private Animation topSpikes;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private Animation bottomSpikes;
    [Tooltip("White background shape")]
    [SerializeField] private Image backgroundPattern;

    [Tooltip("Handles object pools")]
    [SerializeField] private GameObject environmentParticles;

    [Tooltip("Upper set of level spikes")]
    [SerializeField] private Animation backgroundAnimation;

    [Tooltip("Upper set of level spikes")]
    [SerializeField] private Animation patternAnimation;

    [Tooltip("Lower set of level spikes")]
    [SerializeField] private Animation cameraAnimation;

    [Tooltip("Lower set of level spikes")]
    [SerializeField] private Vector3 initialPlayerPos;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private GameObject obstacleSpawnPoint;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private Vector3 initialMainParentPos;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private TrailRenderer trailRenderer;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private GameObject trailContainer;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private Sprite originalBackgroundColor;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private GameObject topSpikeContainer;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private GameObject bottomSpikeContainer;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private GameObject floor;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private GameObject cloudParticles;
    [Tooltip("Lower set of level spikes")]
    [SerializeField] private ParticleSystem mainParticles;

    [Tooltip("Lower set of level spikes")]
    [SerializeField] private GameObject endLevelPrefab;
    /// <summary>
    /// This level-end object is spawned on the last music line and destroyed by HidePlaytestUI and
    /// PerformVerificationReset.
    /// </summary>
    private GameObject spawnedLevelEnd;

    /// <summary>
    /// Holds the camera size from before playtesting. ShowPlaytestUI saves it only when the size is
    /// not already 5.5, so a repeated start does not overwrite it with the playtest size.
    /// </summary>
    private float originalOrthoSize;

    [SerializeField] private AnimationClip cameraFixAnimation;

    [SerializeField] private AnimationClip topSpikeRowLeaveAnim;
    [SerializeField] private AnimationClip bottomSpikeRowLeaveAnim;

    /// <summary>
    /// EnableVerificationMode and PerformVerificationReset set this, and
    /// EvaluateVerificationResults clears it. ShowPlaytestUI reads it to decide between attaching
    /// the trail and moving the player to the first music line.
    /// </summary>
    private bool isVerifyingLevel;
    private int keysCollectedForVerification;

    /// <summary>
    /// Both keys must be true for EvaluateVerificationResults to report the keys as collected.
    /// ClearKeyVerificationFlags resets them.
    /// </summary>
    private bool collectedSecretKey = false;
    private bool collectedDemonKey = false;

    [SerializeField] private TrailRenderer spaceshipTrail;
    /// <summary>
    /// Only SetPlayerVehicle's case 4 sets this. ShowPlaytestUI re-enables the spaceship trail only
    /// while it is true.
    /// </summary>
    private bool playerInSpaceship;

    /// <summary>
    /// Captured in Awake before anything moves the player. TogglePlayerVisibility parks the hidden
    /// player back at this position.
    /// </summary>
    private Vector3 offscreenPlayerPosition;
    private Vector3 offscreenPetPosition;

    [SerializeField] private Sprite[] groundImgs;
    [SerializeField] private Sprite[] backgroundImgs;

    [SerializeField] private BoxCollider2D fadeInCollider;

    /// <summary>
    /// These positions are captured in Awake. Hide and reset restore them, and ApplyExtraOptions
    /// uses them to place replacement spike rows.
    /// </summary>
    private Vector3 originalTopSpikePosition;
    private Vector3 originalBottomSpikePosition;

    private void Awake()
    {
        originalTopSpikePosition = topSpikeContainer.transform.position;
        originalBottomSpikePosition = bottomSpikeContainer.transform.position;

        // The player starts as an editor piece with the board vehicle. ShowPlaytestUI runs its
        // one-time start setup only while isEditorPiece is true, and HidePlaytestUI sets it back.
        DashPlayer.isEditorPiece = true;
        player.boardFunc();

        // These handlers are on static events, so the same handlers are removed in OnDestroy.
        // Otherwise the events would keep calling into a destroyed instance.
        LevelManager.OnLevelCreated += SetPlaytestSpecificObjects;
        LevelManager.OnMusicLineMenuClose += TogglePlayerVisibility;
        LevelManager.OnMusicLineEffectsMenuClose += SetNewPlayerStart;
        LevelManager.OnPlaytestStart += ShowPlaytestUI;
        LevelManager.OnPlaytestStop += HidePlaytestUI;
        LevelManager.OnExtraOptionsSelected += ApplyExtraOptions;
        LevelManager.OnVerificationStart += EnableVerificationMode;

        isVerifyingLevel = false;

        offscreenPlayerPosition = player.transform.position;
    }

    private void OnDestroy()
    {
        LevelManager.OnLevelCreated -= SetPlaytestSpecificObjects;
        LevelManager.OnMusicLineMenuClose -= TogglePlayerVisibility;
        LevelManager.OnMusicLineEffectsMenuClose -= SetNewPlayerStart;
        LevelManager.OnPlaytestStart -= ShowPlaytestUI;
        LevelManager.OnPlaytestStop -= HidePlaytestUI;
        LevelManager.OnExtraOptionsSelected -= ApplyExtraOptions;
        LevelManager.OnVerificationStart -= EnableVerificationMode;
    }

    private void SetPlaytestSpecificObjects()
    {
        // Hands the player and the obstacle spawn point to the newly created level.
        LevelManager.Instance.GetActiveCreatedLevel().SetPlaytestSpecificObjects(player,
                                                                                 obstacleSpawnPoint);
    }

    public void TogglePlayerVisibility()
    {
        CustomLevel activeCreatedLevel = LevelManager.Instance.GetActiveCreatedLevel();
        // The player is shown only when the level has at least one music line or start position.
        // For example, with 0 lines and 0 start positions the player is hidden and moved back to
        // the off-screen spot.
        if (activeCreatedLevel.TotalMusicLines > 0 || activeCreatedLevel.TotalStartPositions > 0)
        {
            SetNewPlayerStart();
            player.gameObject.SetActive(true);
        }
        else
        {
            player.gameObject.SetActive(false);
            player.transform.position = offscreenPlayerPosition;
        }
    }

    public void SetNewPlayerStart()
    {
        // Only x comes from the level's player start. Y and z keep the serialized initialPlayerPos
        // values.
        initialPlayerPos.x = LevelManager.Instance.GetActiveCreatedLevel().GetPlayerStart().transform.position.x;
        player.transform.position = initialPlayerPos;
    }

    private void ShowPlaytestUI()
    {
        onScreenButton.SetActive(true);

        environmentParticles.SetActive(true);
        cloudParticles.SetActive(true);

        if (Camera.main.orthographicSize != 5.5f)
        {
            originalOrthoSize = Camera.main.orthographicSize;
        }
        // Playtesting always uses an orthographic size of 5.5, and the grid camera is kept at the
        // same size.
        Camera.main.orthographicSize = 5.5f;
        Camera.main.GetComponent<CameraController>().SetGridCameraOrthoSize(5.5f);

        if (DashPlayer.isEditorPiece)
        {
            // Clearing the flag first means a second start without a stop skips this block.
            DashPlayer.isEditorPiece = false;

            // The trail is turned off during the move. It is then cleared before being re-enabled,
            // so no streak is drawn from the player's editor position.
            trailRenderer.enabled = false;

            if (!isVerifyingLevel)
            {
                //this lets a trail to be persistantly viewable after the player is in the playtest menu
                if (trailContainer.transform.parent == null)
                {
                    // Parenting with a zero local offset makes the trail container follow the
                    // player. HidePlaytestUI detaches it again.
                    trailContainer.transform.SetParent(player.transform);
                    trailContainer.transform.localPosition = Vector3.zero;
                }
                trailRenderer.Clear();
                trailRenderer.enabled = true;
            }
            else
            {
                Vector3 playerPosition = this.initialPlayerPos;
                // In verification the player starts at the first music line's x. This needs at
                // least one music line, because First() throws on an empty sequence.
                playerPosition.x = isVerifyingLevel ? LevelManager.Instance.GetActiveCreatedLevel().GetMusicLines().First().transform.position.x
                                                    : LevelManager.Instance.GetActiveCreatedLevel().GetPlayerStart().transform.position.x;
                player.transform.position = playerPosition;
            }

            if (playerInSpaceship)
            {
                spaceshipTrail.Clear();
                spaceshipTrail.enabled = true;
            }
        }

        // ANIMATION RESET CODE
        Vector3 mainParentPos = mainParent.transform.position;
        // The follow parent sits 2.1 units ahead of the player. For example, a player at x = 10
        // puts it at x = 12.1.
        mainParentPos.x = player.transform.position.x + 2.1f;
        mainParent.transform.position = mainParentPos;

        mainParent.SetActive(true);

        // Finds the first child named "MainParticlesPrefab3" and uses its particle system.
        // ReflectChange then colours that instance.
        for (int i = 0; i < mainParent.transform.childCount; i++)
        {
            int index = i;
            if (mainParent.transform.GetChild(index).name == "MainParticlesPrefab3")
            {
                mainParticles = mainParent.transform.GetChild(index).gameObject.GetComponent<ParticleSystem>();
                break;
            }
        }

        topSpikes.gameObject.SetActive(true);
        bottomSpikes.gameObject.SetActive(true);


        backgroundGradient.GetComponent<CanvasGroup>().alpha = 1;

        UIEditorMode uiEditorMode = this.gameObject.GetComponent<UIEditorMode>();
        // The vehicle is applied again after EditorReset. SetPlayerVehicle keeps the player's
        // current y.
        player.EditorReset();
        SetPlayerVehicle(uiEditorMode.GetVehicleChoice());
    }

    /// <summary>
    /// Reverses ShowPlaytestUI. It stops progress, removes the level end, hides the playtest
    /// objects and stops every animation. It then restores the saved camera size, the background
    /// sprite and the start positions of the player, follow parent and spike rows.
    /// </summary>
    private void HidePlaytestUI()
    {
        editorProgressBar.StopCalculatingProgress();

        UIEditorMode UIeditorMode = this.gameObject.GetComponent<UIEditorMode>();

        CustomLevel activeCreatedLevel = LevelManager.Instance.GetActiveCreatedLevel();

        int vehicleChoice = UIeditorMode.GetVehicleChoice();
        SetPlayerVehicle(vehicleChoice);

        if (spawnedLevelEnd != null)
        {
            Destroy(spawnedLevelEnd);
            spawnedLevelEnd = null;
        }

        environmentParticles.SetActive(false);
        cloudParticles.SetActive(false);

        if (trailContainer.transform.parent != null)
        {
            // Detaching leaves the trail where it was instead of letting it follow the player back
            // to the start.
            trailContainer.transform.SetParent(null);
        }
        DashPlayer.isEditorPiece = true;
        spaceshipTrail.enabled = false;

        attemptsCanvas.SetActive(false);
        mainParent.SetActive(false);
        topSpikes.gameObject.SetActive(false);
        bottomSpikes.gameObject.SetActive(false);
        onScreenButton.SetActive(false);
        editorProgressBar.gameObject.SetActive(false);

        backgroundAnimation.Stop();
        patternAnimation.Stop();

        topSpikes.Stop();
        bottomSpikes.Stop();

        cameraAnimation.Stop();

        Camera.main.transform.rotation = new Quaternion();
        Camera.main.orthographicSize = originalOrthoSize;
        Camera.main.GetComponent<CameraController>().SetGridCameraOrthoSize(originalOrthoSize);

        backgroundGradient.overrideSprite = originalBackgroundColor;

        backgroundGradient.GetComponent<CanvasGroup>().alpha = 1;

        // The player returns to the player start's x, with y and z taken from initialPlayerPos.
        Vector3 playerPos = initialPlayerPos;
        playerPos.x = activeCreatedLevel.GetPlayerStart().transform.position.x;
        player.transform.position = playerPos;

        mainParent.transform.position = initialMainParentPos;
        topSpikeContainer.transform.position = originalTopSpikePosition;
        bottomSpikeContainer.transform.position = originalBottomSpikePosition;
    }

    /// <summary>
    /// Applies one music line's effects. A slow-motion line sets the time scale to 0.5, and any
    /// other line sets it to 1. A null background sprite leaves the current one in place. Every
    /// clip is assigned even when it is null, but only non-null clips are played.
    /// </summary>
    public void ReflectChange(bool isLastLine, Sprite bgColor, AnimationClip bgAnim,
                              AnimationClip whiteBGAnim, AnimationClip cameraAnim,
                              Color particleColor, GameObject obj, AnimationClip topSpikesAnimation,
                              AnimationClip bottomSpikesAnimation, bool isSlowMoLine)
    {
        LevelManager.Instance.GetActiveCreatedLevel().ChangeTimeScale(isSlowMoLine ? 0.5f : 1f);

        if (bgColor != null)
        {
            backgroundGradient.overrideSprite = bgColor;
        }

        if (particleColor.a == 1 || (particleColor.a == 0 && particleColor.r == 1))
        {
            mainParticles.startColor = particleColor;
        }

        backgroundAnimation.clip = bgAnim;
        patternAnimation.clip = whiteBGAnim;
        cameraAnimation.clip = cameraAnim;
        mainParticles.startColor = particleColor;
        topSpikes.clip = topSpikesAnimation;
        bottomSpikes.clip = bottomSpikesAnimation;

        if (backgroundAnimation.clip != null) backgroundAnimation.Play();

        if (cameraAnimation.clip != null) cameraAnimation.Play();

        if (patternAnimation.clip != null) patternAnimation.Play();

        if (topSpikes.clip != null) { topSpikes.Play(); }

        if (bottomSpikes.clip != null) { bottomSpikes.Play(); }

        // On the last line, each obstacle at or past the spawn point's x is disabled. For example,
        // with the spawn point at x = 50, an obstacle at 50 is hidden and one at 49.9 stays. The
        // level end is placed at that x with y and z at 0, and the audio starts fading.
        if (isLastLine)
        {
            List<Obstacle> existingObstacles = LevelManager.Instance.GetActiveCreatedLevel().GetLevelObstacles();
            List<Obstacle> obstaclesToDisable = existingObstacles.Where(obstacle => obstacle.transform.position.x >= obstacleSpawnPoint.transform.position.x).ToList();
            foreach (Obstacle obstacle in obstaclesToDisable)
            {
                obstacle.gameObject.SetActive(false);
            }

            spawnedLevelEnd = Instantiate(endLevelPrefab);
            spawnedLevelEnd.transform.position = new Vector3(obstacleSpawnPoint.transform.position.x, 0, 0);

            LevelManager.Instance.GetActiveCreatedLevel().StartFadingOutAudio();
        }
    }

    public void ApplyExtraOptions()
    {
        UIEditorMode uiEditorMode = gameObject.GetComponent<UIEditorMode>();

        SpikeRowDesignPairs chosenSpikeRowPair = uiEditorMode.GetSpikeRowDesignPair();

        // A null pair leaves the spike rows unchanged.
        if (chosenSpikeRowPair != null)
        {
            GameObject chosenTopSpikeRowDesign = chosenSpikeRowPair.GetTopSpikeRowDesign();
            GameObject chosenBottomSpikeRowDesign = chosenSpikeRowPair.GetBottomSpikeRowDesign();

            // Rows are swapped only when the top container's name does not contain the chosen
            // design's name. Unity names an instantiated clone "Name(Clone)", so a row spawned
            // from the same prefab still matches and is kept.
            if (topSpikeContainer != null && !topSpikeContainer.name.Contains(chosenTopSpikeRowDesign.name))
            {
                Destroy(topSpikeContainer);
                topSpikeContainer = null;
                if (bottomSpikeContainer != null)
                {
                    Destroy(bottomSpikeContainer);
                    bottomSpikeContainer = null;
                }

                topSpikeContainer = Instantiate(chosenTopSpikeRowDesign);
                bottomSpikeContainer = Instantiate(chosenBottomSpikeRowDesign);

                topSpikeContainer.transform.SetParent(mainParent.transform);
                bottomSpikeContainer.transform.SetParent(mainParent.transform);

                topSpikeContainer.transform.position = originalTopSpikePosition;
                bottomSpikeContainer.transform.position = originalBottomSpikePosition;

                // Both Animation references are fetched again from the new containers, because the
                // old references pointed at the destroyed rows.
                topSpikes = topSpikeContainer.GetComponent<Animation>();
                bottomSpikes = bottomSpikeContainer.GetComponent<Animation>();
            }
        }

        int chosenVehicle = uiEditorMode.GetVehicleChoice();
        SetPlayerVehicle(chosenVehicle);

        int chosenGround = uiEditorMode.GetGroundChoice();
        // Both the ground and the background choice are used as indices into the serialized sprite
        // arrays. The ground sprite is set on the floor's first child.
        floor.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = groundImgs[chosenGround];

        int chosenBackground = uiEditorMode.GetWhiteBackgroundDesignChoice();
        backgroundPattern.overrideSprite = backgroundImgs[chosenBackground];
    }

    /// <summary>
    /// Choice 0 is the board, 1 the board with double jump, 2 flappy, 3 flappy with teleport and 4
    /// the spaceship. Any other value, including a negative one, gives the flying car. Both static
    /// flags are written in every case, so an earlier choice does not carry over. The player's y is
    /// put back after the vehicle function runs.
    /// </summary>
    public void SetPlayerVehicle(int choice)
    {
        player.normalMode = false;
        float storePlayerY = player.transform.position.y;
        switch (choice)
        {
            case 0: //board
                DashPlayer.flappyTeleport = false;
                DashPlayer.doubleJump = false;
                playerInSpaceship = false;
                player.boardFunc();
                break;
            case 1: //board (2x jump)
                DashPlayer.flappyTeleport = false;
                DashPlayer.doubleJump = true;
                playerInSpaceship = false;
                player.boardFunc();
                break;
            case 2: //flappy
                DashPlayer.flappyTeleport = false;
                DashPlayer.doubleJump = false;
                playerInSpaceship = false;
                player.flappyFunc();
                break;
            case 3: //flappy (teleport)
                DashPlayer.flappyTeleport = true;
                DashPlayer.doubleJump = false;
                playerInSpaceship = false;
                player.flappyFunc();
                break;
            case 4: //spaceship
                DashPlayer.flappyTeleport = false;
                DashPlayer.doubleJump = false;
                playerInSpaceship = true;
                player.spaceshipFunc();
                break;
            default: //flying car
                DashPlayer.flappyTeleport = false;
                DashPlayer.doubleJump = false;
                playerInSpaceship = false;
                player.flyingcarFunc();
                break;
        }
        // The spaceship trail is always turned off here. ShowPlaytestUI turns it back on for the
        // spaceship.
        spaceshipTrail.enabled = false;
        player.transform.position = new Vector3(player.transform.position.x, storePlayerY,
                                                player.transform.position.z);
    }

    /// <summary>
    /// Waits until the camera animation stops playing, then restores the camera sizes saved before
    /// playtesting.
    /// </summary>
    private IEnumerator ResetCameraOrthos()
    {
        while (cameraAnimation.isPlaying) { yield return null; }

        Camera.main.orthographicSize = originalOrthoSize;
        Camera.main.GetComponent<CameraController>().SetGridCameraOrthoSize(originalOrthoSize);
    }

    public bool GetVerificationFlag()
    {
        return isVerifyingLevel;
    }

    private void EnableVerificationMode(bool firstAttempt)
    {
        isVerifyingLevel = true;
        // The firstAttempt value is passed to the level's initial playtest check.
        LevelManager.Instance.GetActiveCreatedLevel().InitialPlaytestCheck(firstAttempt);
    }

    public void ClearKeyVerificationFlags()
    {
        collectedSecretKey = collectedDemonKey = false;
    }

    public void OnSecretKeyGrab()
    {
        collectedSecretKey = true;
    }

    public void OnDemonKeyGrab()
    {
        collectedDemonKey = true;
    }

    public void EvaluateVerificationResults(bool madeItToGoal)
    {
        if (isVerifyingLevel)
        {
            // The flag is cleared before reporting, so a second call in the same run does nothing.
            isVerifyingLevel = false;

            LevelManager.Instance.ProcessLevelVerificationEnd(madeItToGoal, collectedSecretKey && collectedDemonKey);
        }
    }

    /// <summary>
    /// Works only during verification. It stops the bar's animation, forces it fully visible, sizes
    /// the slider from the last music line's spawn time and starts tracking progress.
    /// </summary>
    public void SetUpProgressBar(float lastMusicLineSpawnTime)
    {
        if (isVerifyingLevel)
        {
            editorProgressBar.GetComponent<Animation>().Stop();
            editorProgressBar.GetComponent<CanvasGroup>().alpha = 1;
            editorProgressBar.SetSliderValues(lastMusicLineSpawnTime);
            editorProgressBar.gameObject.SetActive(true);
            editorProgressBar.StartCalculatingProgress();
        }
    }

    public BoxCollider2D GetFadeInCollider()
    {
        return fadeInCollider;
    }

    /// <summary>
    /// Restarts verification without leaving playtest. It sets the flag before placing the player,
    /// keeps the camera at 5.5 instead of restoring the saved size, puts the player at the first
    /// music line, moves the follow parent 2.1 units ahead, then starts verification again with
    /// false.
    /// </summary>
    public void PerformVerificationReset()
    {
        isVerifyingLevel = true;

        editorProgressBar.StopCalculatingProgress();

        UIEditorMode UIeditorMode = this.gameObject.GetComponent<UIEditorMode>();

        CustomLevel activeCreatedLevel = LevelManager.Instance.GetActiveCreatedLevel();

        player.EditorReset();

        int vehicleChoice = UIeditorMode.GetVehicleChoice();
        SetPlayerVehicle(vehicleChoice);

        if (spawnedLevelEnd != null)
        {
            Destroy(spawnedLevelEnd);
            spawnedLevelEnd = null;
        }

        if (trailContainer.transform.parent != null)
        {
            trailContainer.transform.SetParent(null);
        }

        backgroundAnimation.Stop();
        topSpikes.Stop();
        bottomSpikes.Stop();
        cameraAnimation.Stop();

        Camera.main.transform.rotation = new Quaternion();
        Camera.main.orthographicSize = 5.5f;
        Camera.main.GetComponent<CameraController>().SetGridCameraOrthoSize(5.5f);

        patternAnimation.Stop();
        backgroundGradient.overrideSprite = originalBackgroundColor;

        backgroundGradient.GetComponent<CanvasGroup>().alpha = 1;

        Vector3 playerPos = initialPlayerPos;
        playerPos.x = isVerifyingLevel ? activeCreatedLevel.GetMusicLines().First().transform.position.x
                                       : activeCreatedLevel.GetPlayerStart().transform.position.x;
        player.transform.position = playerPos;

        // ANIMATION RESET CODE
        Vector3 mainParentPos = mainParent.transform.position;
        mainParentPos.x = player.transform.position.x + 2.1f;
        mainParent.transform.position = mainParentPos;

        topSpikeContainer.transform.position = originalTopSpikePosition;
        bottomSpikeContainer.transform.position = originalBottomSpikePosition;

        LevelManager.Instance.ProcessLevelVerificationStart(false);
    }

    /// <summary>
    /// This sprite is the one HidePlaytestUI and PerformVerificationReset put back on the
    /// background.
    /// </summary>
    public Sprite GetOriginalBackgroundColor() => originalBackgroundColor;
}
