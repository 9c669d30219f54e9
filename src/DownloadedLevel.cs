/*
 * Builds and runs a downloaded level. On wake it reads the active level entry from LevelManager
 * and deserializes it in either the legacy or the newer format. It then spawns triggers,
 * obstacles, paired teleporters and per-music-line effect data. StartPlaying starts the music, the
 * progress bar, per-frame LevelManager updates and a coroutine that applies each music line's
 * background, particle colour and animations once that line's duration elapses. The last music
 * line hides the obstacles ahead, spawns an end slide and fades the music out. ResetLevel restores
 * camera, player, spikes, triggers and obstacles, then calls StartPlaying for the next attempt.
 */
using UnityEngine;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class DownloadedLevel : MonoBehaviour
{
    // Serialization objects
    private LevelData levelData;
    /// <summary>
    /// Set by Awake: exactly one of levelData and serverLevelData is non-null, chosen by the
    /// entry's NewSerializer flag, and CreateFromLevelData reads from whichever one is set.
    /// </summary>
    private ServerLevelData serverLevelData;


    //LevelData data
    private string levelName;
    private string levelDescription;
    private int levelRating;

    //Audio
    [SerializeField]
    private float audioFadeTime = 0.5f;
    [SerializeField]
    private AudioSource audioSource;

    //Player object
    [SerializeField]
    private DashPlayer player = null;

    //Obstacle creation spawn point
    [SerializeField]
    private GameObject obstacleSpawnPoint = null;

    /// <summary>
    /// Captured in Awake and again at every StartPlaying; ResetLevel moves the camera back to this
    /// position.
    /// </summary>
    private Vector3 originalCameraPosition;

    //Music line processing
    [SerializeField]
    private GameObject musicLinePrefab = null;
    /// <summary>
    /// Written only through SetID and read only through GetID; nothing in this class derives it.
    /// </summary>
    private long ID;

    //Other
    [SerializeField]
    private ObstacleCategorizer obstacleCategorizer = null;

    /// <summary>
    /// Holds every non-trigger obstacle spawned by CreateFromLevelData, so that ResetLevel can
    /// restore them and the last music line can hide the ones ahead of the spawn point.
    /// </summary>
    private List<Obstacle> levelObstacles;
    /// <summary>
    /// Holds one entry per music line, in the same order as musicLineDurations; ProcessMusicLines
    /// reads both lists by the same index.
    /// </summary>
    private List<EffectData> effectData;
    [Tooltip("The music to be played during this level")]
    private AudioClip levelMusic;

    /// <summary>
    /// Mirrors the last value passed to ChangeTimeScale.
    /// </summary>
    private float defaultTimeScale = 1.0f;
    /// <summary>
    /// Waits between consecutive music lines, and they accumulate: durations 2 and 3 fire the first
    /// two lines at 2 and 5 seconds after play starts.
    /// </summary>
    private List<float> musicLineDurations;

    private float endLevelX = 0;

    [Tooltip("GameObject for the pet")]
    [SerializeField]
    private GameObject pet;

    [Tooltip("UI for the amount of attempts the player has made")]
    [SerializeField]
    private GameObject attemptsCanvas;

    [Tooltip("Central hub that follows the player")]
    [SerializeField]
    private GameObject mainParent;

    [Tooltip("Progress bar canvas")]
    [SerializeField]
    private GameObject progressBarCanvas;

    [Tooltip("Background color")]
    [SerializeField]
    private Image backgroundGradient;

    [Tooltip("Upper set of level spikes")]
    [SerializeField]
    private Animation topSpikes = null;

    [Tooltip("Lower set of level spikes")]
    [SerializeField]
    private Animation bottomSpikes = null;

    [Tooltip("White background shape")]
    [SerializeField]
    private Image backgroundPattern = null;

    [Tooltip("Upper set of level spikes")]
    [SerializeField]
    private Animation backgroundAnimation = null;

    [Tooltip("Upper set of level spikes")]
    [SerializeField]
    private Animation patternAnimation = null;

    [Tooltip("Lower set of level spikes")]
    [SerializeField]
    private Animation cameraAnimation = null;

    /// <summary>
    /// ResetLevel puts the player back at this position and then places the main parent 2.1 units
    /// to its right.
    /// </summary>
    [Tooltip("Lower set of level spikes")]
    [SerializeField]
    private Vector3 initialPlayerPos;

    [Tooltip("Lower set of level spikes")]
    [SerializeField]
    private Vector3 initialMainParentPos;

    [Tooltip("Lower set of level spikes")]
    [SerializeField]
    private GameObject topSpikeContainer = null;

    [Tooltip("Lower set of level spikes")]
    [SerializeField]
    private GameObject bottomSpikeContainer = null;

    [SerializeField]
    private SpriteRenderer floor = null;

    [Tooltip("Lower set of level spikes")]
    [SerializeField]
    private ParticleSystem mainParticles = null;

    [Tooltip("Lower set of level spikes")]
    [SerializeField]
    private GameObject endLevelPrefab = null;

    /// <summary>
    /// End slide created by the last music line; ResetLevel destroys it, so each attempt holds at
    /// most one.
    /// </summary>
    private GameObject spawnedLevelEnd;

    [SerializeField]
    private DownloadedLevelProgressBarScript downloadedLevelProgressBar = null;

    //Containers
    private ScriptableObjectController scriptableObjController;

    //Animation Clips

    [SerializeField]
    private AnimationClip cameraFixAnimation;
    [SerializeField]
    private AnimationClip topSpikeRowLeaveAnim;
    [SerializeField]
    private AnimationClip bottomSpikeRowLeaveAnim;
    [SerializeField]
    private AnimationClip backgroundFadeInAnim;

    [SerializeField]
    private BoxCollider2D fadeInCollider;

    //Triggers
    private Dictionary<int, List<Trigger>> triggers;

    /// <summary>
    /// Gates the per-frame LevelManager update in Update: true from StartPlaying until ResetLevel.
    /// </summary>
    private bool canUpdate;

    /// <summary>
    /// Camera follow component, looked up by name in Awake. It is enabled while playing and
    /// disabled during reset so the camera can be moved back.
    /// </summary>
    private MonoBehaviour smoothFollow2DScript;

    //Level vehicle
    private int vehicleChoice;

    /// <summary>
    /// Captured in Awake before CreateFromLevelData may swap the spike containers; the replacements
    /// keep these positions, and ResetLevel moves the containers back here.
    /// </summary>
    private Vector3 originalTopSpikePosition;
    private Vector3 originalBottomSpikePosition;

    /// <summary>
    /// Handle of the running ProcessMusicLines coroutine, where null means none is running; this
    /// lets StartPlaying start only one and ResetLevel stop it.
    /// </summary>
    private IEnumerator musicLineCoroutine;

    //Secret keys
    private SecretKeyScript secretKey = null;
    /// <summary>
    /// Both keys are taken from key obstacles found in CreateFromLevelData and are reset on every
    /// StartPlaying.
    /// </summary>
    private SecretDemonKeyScript demonKey = null;

    //attempts counter
    [SerializeField]
    private TriesCounter attemptsCounter;

    //game over screen (if there's one)
    private GameObject gameOverScreen;



    /// <summary>
    /// Snapshot of one music line whose numeric IDs are resolved to sprites and clips through the
    /// organizers at load time, so playback only assigns ready references. The background ID
    /// indexes the organizer's background array directly, so an ID outside that array throws during
    /// loading.
    /// </summary>
    private class EffectData
    {
        public EffectData(MusicLineData data, ScriptableObjectController scriptableObjController)
        {
            TimeSpawned = data.GetTimeSpawned();
            Duration = data.GetDuration();
            ParticleColor = data.GetParticleColor();

            IsPlayerStart = false;
            ID = data.GetLevelID();
            IsSlowMoLine = data.GetSlowMoFlag();

            Background = scriptableObjController.GetBGColorOrganizer().GetBackgrounds()[data.GetBackgroundID()];
            BackgroundAnimation = scriptableObjController.GetBGAnimOrganizer().GetAnimation(data.GetBackgroundAnimationID());
            WhiteBackgroundAnimation = scriptableObjController.GetWhiteBGAnimOrganizer().GetAnimation(data.GetWhiteBackgroundAnimationID());
            CameraAnimation = scriptableObjController.GetCameraAnimOrganizer().GetAnimation(data.GetCameraAnimationID(), false);
            TopSpikeRowAnimation = scriptableObjController.GetTopSpikesAnimOrganizer().GetAnimation(data.GetTopSpikeAnimationID(), false);
            BottomSpikeRowAnimation = scriptableObjController.GetBottomSpikesAnimOrganizer().GetAnimation(data.GetBottomSpikeAnimationID(), false);
        }

        public bool IsPlayerStart { get; set; }

        public bool IsSlowMoLine { get; set; }

        public int ID { get; set; }
        public float TimeSpawned { get; set; }
        public float Duration { get; set; }
        public Color ParticleColor { get; set; }
        public Sprite Background { get; set; }
        public AnimationClip BackgroundAnimation { get; set; }
        public AnimationClip WhiteBackgroundAnimation { get; set; }
        public AnimationClip CameraAnimation { get; set; }
        public AnimationClip TopSpikeRowAnimation { get; set; }
        public AnimationClip BottomSpikeRowAnimation { get; set; }
    }

    /// <summary>
    /// Resets per-level state and picks the active downloaded entry: another user's level when
    /// LevelManager's flag says so, otherwise the player's own. It then deserializes the entry and
    /// builds the level. Spike and camera positions are captured before CreateFromLevelData can
    /// replace anything.
    /// </summary>
    private void Awake()
    {

        gameOverScreen = null;

        originalTopSpikePosition = topSpikeContainer.transform.position;
        originalBottomSpikePosition = bottomSpikeContainer.transform.position;

        canUpdate = false;

        musicLineCoroutine = null;

        smoothFollow2DScript = (Camera.main.GetComponent("SmoothFollow2D") as MonoBehaviour);
        levelMusic = null;

        originalCameraPosition = Camera.main.transform.position;

        scriptableObjController = GetComponent<ScriptableObjectController>();

        levelObstacles = new List<Obstacle>();
        triggers = new Dictionary<int, List<Trigger>>();
        effectData = new List<EffectData>();
        musicLineDurations = new List<float>();

        defaultTimeScale = 1.0f;

        ServerManager.ServerLevelEntry levelData;

        if (ManagerBehaviour<LevelManager>.Instance.GetPlayingOtherUserLevelFlag())
            levelData = ManagerBehaviour<LevelManager>.Instance.GetActiveOtherDownloadedLevelData();
        else
            levelData = ManagerBehaviour<LevelManager>.Instance.GetActiveDownloadedLevelData();

        // NewSerializer selects the format: true deserializes ServerLevelData with the newer
        // deserializer and leaves levelData null, while false does the opposite.
        this.levelData = levelData.NewSerializer == true ?
            null :
            ConversionUtility.DeserializeFromString<LevelData>(levelData.LevelData);

        serverLevelData = levelData.NewSerializer == true ?
            ConversionUtility.NewDeserializeFromString<ServerLevelData>(levelData.LevelData) :
            null;

        CreateFromLevelData();
    }

    private void Update()
    {

        if (canUpdate)
        {
            ManagerBehaviour<LevelManager>.Instance.ProcessPlayUpdate();
        }

    }

    public AudioClip GetMusic()
    {
        return levelMusic;
    }

    /// <summary>
    /// A line counts as last when its level ID equals the number of effect entries; with four
    /// lines, that is the one whose ID is 4. A null entry is never last.
    /// </summary>
    private bool CheckLastMusicLine(EffectData effectDatum)
    {
        return effectDatum != null ? effectDatum.ID == effectData.Count : false;
    }

    /// <summary>
    /// Begins an attempt; ResetLevel calls this as well as outside callers. Any game-over screen is
    /// destroyed, keys are reset and all triggers are put back into their play state.
    /// </summary>
    public void StartPlaying()
    {
        // Recaptured here so the next ResetLevel returns the camera to where this attempt began.
        originalCameraPosition = Camera.main.transform.position;

        smoothFollow2DScript.enabled = true;

        if (gameOverScreen != null)
        {
            Destroy(gameOverScreen);
            gameOverScreen = null;
        }

        if (secretKey != null)
        {
            secretKey.PlayReset();
        }

        if (demonKey != null)
        {
            demonKey.PlayReset();
        }

        // Every trigger in every group is hidden and told that play has started.
        foreach (List<Trigger> triggerGroup in triggers.Values)
        {
            foreach (Trigger trigger in triggerGroup)
            {
                trigger.HideTrigger();
                trigger.OnPlay();
            }
        }

        // Normal play restarts the level clip from time 0 with a fade-in; playback is skipped when
        // no clip was supplied, though the fade still runs.
        if (!DashPlayer.inPractice)
        {
            audioSource.clip = levelMusic;
            audioSource.time = 0;
            StartFadingInAudio();

            if (levelMusic != null)
            {
                audioSource.Play();
            }
        }
        //It's practice mode and the audio source is on the player
        else
        {
            var practiceMusicScript = audioSource.GetComponent<PracticeMusic>();
            practiceMusicScript.InitializeAudio();
        }

        // The progress bar's range comes from the last entry's TimeSpawned, so at least one music
        // line is required; with an empty list the index is -1 and the indexer throws.
        float lastLineTime = effectData[effectData.Count - 1].TimeSpawned;

        downloadedLevelProgressBar.SetSliderValues(lastLineTime);
        downloadedLevelProgressBar.StartCalculatingProgress();

        canUpdate = true;

        // The coroutine is only started when none is running; ResetLevel clears the handle, so
        // each attempt replays the lines from the first.
        if (musicLineCoroutine == null)
        {
            musicLineCoroutine = ProcessMusicLines();
            StartCoroutine(musicLineCoroutine);
        }
    }

    /// <summary>
    /// Walks the music lines in order, waiting each line's duration before applying it, so line i
    /// fires after the sum of durations 0 through i. WaitForSeconds uses scaled time, so
    /// ChangeTimeScale stretches or compresses these waits.
    /// </summary>
    private IEnumerator ProcessMusicLines()
    {

        for (int i = 0; i < musicLineDurations.Count; ++i)
        {
            float waitTime = musicLineDurations[i];

            yield return new WaitForSeconds(waitTime);

            EffectData effectDatum = effectData[i];

            // Check whether it's the last datum
            bool isLastLine = CheckLastMusicLine(effectDatum);
            bool isSlowMoLine = effectDatum.IsSlowMoLine;

            // Get the animations out of the datum
            Sprite background = effectDatum.Background;
            AnimationClip bgAnimClip = effectDatum.BackgroundAnimation;
            AnimationClip whiteBackgroundAnimation = effectDatum.WhiteBackgroundAnimation;
            AnimationClip cameraAnimClip = effectDatum.CameraAnimation;
            Color particleColor = effectDatum.ParticleColor;

            AnimationClip topSpikesAnimation = effectDatum.TopSpikeRowAnimation;
            AnimationClip bottomSpikesAnimation = effectDatum.BottomSpikeRowAnimation;

            // Set the sprites 

            if (background != null)
                backgroundGradient.overrideSprite = background;

            // The particle colour changes only when it is fully opaque, or when alpha is 0 with
            // non-zero red; for example, (0,0,0,0) leaves the previous colour in place.
            if (particleColor.a == 1 || (particleColor.a == 0 && particleColor.r != 0))
                mainParticles.startColor = particleColor;

            // Set the animations.

            backgroundAnimation.clip = bgAnimClip;
            // Clips are assigned even when null, which clears the previous line's clip; only the
            // non-null ones are played below.
            patternAnimation.clip = whiteBackgroundAnimation;
            cameraAnimation.clip = cameraAnimClip;
            topSpikes.clip = topSpikesAnimation;
            bottomSpikes.clip = bottomSpikesAnimation;

            // Play them.

            if (backgroundAnimation.clip != null)
            {
                backgroundAnimation.Play();
            }

            if (cameraAnimation.clip != null)
            {
                cameraAnimation.Play();
            }

            if (patternAnimation.clip != null)
            {
                patternAnimation.Play();
            }

            if (topSpikes.clip != null)
            {
                topSpikes.Play();
            }

            if (bottomSpikes.clip != null)
            {
                bottomSpikes.Play();
            }

            //Play 'cold open'
            if (isLastLine)
            {
                //Hide the UI
                attemptsCanvas.SetActive(false);

                //Filter out levels after the play button
                var filterList = levelObstacles.Where(obstacle => obstacle.transform.position.x >= obstacleSpawnPoint.transform.position.x).ToList();

                // Obstacles at or beyond the spawn point's x are deactivated, not destroyed, so
                // ResetLevel can reactivate them.
                foreach (var obstacle in filterList)
                {
                    obstacle.gameObject.SetActive(false);
                }

                // Spawn the end slide.
                spawnedLevelEnd = Instantiate(endLevelPrefab);
                // The end slide sits at the spawn point's x, with y and z of 0.
                spawnedLevelEnd.transform.position = new Vector3(obstacleSpawnPoint.transform.position.x, 0, 0);

                StartFadingOutAudio();
            }
        }
    }

    /// <summary>
    /// Sets Unity's global Time.timeScale, which also scales the music-line waits, and records the
    /// value in defaultTimeScale; ResetLevel restores 1.
    /// </summary>
    public void ChangeTimeScale(float timeScale)
    {
        Time.timeScale = defaultTimeScale = timeScale;
    }

    /// <summary>
    /// Called once from Awake. Reads the level settings from whichever deserialized form exists,
    /// swaps spike designs if needed, and sets vehicle, floor, background and music. It then spawns
    /// triggers before other obstacles, pairs teleporters, builds the effect data and registers
    /// this level with LevelManager.
    /// </summary>
    public void CreateFromLevelData()
    {
        SpikeRowDesignPairs designPair;

        int designIndex;

        int whiteBGID;

        List<ObstacleData> obstacleData;
        List<MusicLineData> musicLineData;

        if (levelData != null)
        {
            levelName = levelData.GetName();
            levelDescription = levelData.GetDescription();
            levelRating = levelData.GetRating();

            designPair = scriptableObjController.GetSpikesColorOrganizer().GetDesign(levelData.GetTopSpikesDesignID());
            vehicleChoice = levelData.GetVehicleID();
            designIndex = levelData.GetGroundID();
            whiteBGID = levelData.GetWhiteBackgroundID();

            obstacleData = levelData.GetObstacleData();
            musicLineData = levelData.GetMusicLineData();
        }
        else
        {
            levelName = serverLevelData.Name;
            levelDescription = serverLevelData.Description;
            levelRating = serverLevelData.Rating;

            designPair = scriptableObjController.GetSpikesColorOrganizer().GetDesign(serverLevelData.SpikeRowID);
            vehicleChoice = serverLevelData.VehicleID;
            designIndex = serverLevelData.GroundID;
            whiteBGID = serverLevelData.WhiteBackgroundID;

            obstacleData = serverLevelData.ObstacleData;
            musicLineData = serverLevelData.MusicLineData;
        }

        // Containers are replaced only when their name lacks the design prefab's name; an
        // instantiated copy keeps the prefab name plus "(Clone)", so a matching design is left
        // alone. Positions are read first so the new containers sit where the old ones were.
        if (!topSpikeContainer.name.Contains(designPair.GetTopSpikeRowDesign().name))
        {
            Vector3 topSpikePosition = topSpikeContainer.transform.position;
            Vector3 bottomSpikePosition = bottomSpikeContainer.transform.position;

            Destroy(topSpikeContainer);
            Destroy(bottomSpikeContainer);

            topSpikeContainer = Instantiate<GameObject>(designPair.GetTopSpikeRowDesign());
            bottomSpikeContainer = Instantiate<GameObject>(designPair.GetBottomSpikeRowDesign());

            topSpikeContainer.transform.SetParent(this.mainParent.transform);
            bottomSpikeContainer.transform.SetParent(this.mainParent.transform);

            topSpikeContainer.transform.position = topSpikePosition;
            bottomSpikeContainer.transform.position = bottomSpikePosition;

            // The Animation references are rebound because the old ones belong to the destroyed
            // containers.
            topSpikes = topSpikeContainer.GetComponent<Animation>();
            bottomSpikes = bottomSpikeContainer.GetComponent<Animation>();
        }

        // Negative vehicle IDs fall back to 0; values above 4 reach the default case of
        // SetPlayerVehicle.
        if (vehicleChoice < 0)
            vehicleChoice = 0;

        SetPlayerVehicle(vehicleChoice);

        //Get the ground sprite.
        floor.sprite = floor.GetComponent<AssignFloorImage>().GetFloorDesign(designIndex);

        //Get the background sprite.
        backgroundPattern.GetComponent<AssignBackgroundImage>().SetBackgroundByID(whiteBGID);

        levelMusic = ManagerBehaviour<LevelManager>.Instance.GetDownloadedLevelMusic();
        audioSource.GetComponent<PracticeMusic>().originalMusic = levelMusic;

        //Create the obstacles.

        //Declare the dictionaries for the pairing of the "down" and "up" teleporters
        Dictionary<int, Teleporter> downTeleporters = new Dictionary<int, Teleporter>();
        // Teleporters waiting for a partner, keyed by obstacle ID: entrances go in downTeleporters
        // and exits in upTeleporters. Each pairing removes the partner, so a key is present only
        // while unpaired, and a repeated obstacle ID among waiting teleporters makes Add throw.
        Dictionary<int, Teleporter> upTeleporters = new Dictionary<int, Teleporter>();

        ObstacleCategorizer categorizer = scriptableObjController.GetObstacleCategorizer();

        //Separate the triggers from the other obstacles and create them first
        List<ObstacleData> triggerData = obstacleData.Where(datum => datum.GetCategoryID() == (int)ObstacleCategoryKey.Triggers).ToList<ObstacleData>();

        // Triggers are spawned first so that each later obstacle can find, for each of its groups,
        // the triggers already stored under that group ID.
        for (int i = 0; i < triggerData.Count; ++i)
        {
            ObstacleData datum = triggerData[i];
            Obstacle prefabToImitate = categorizer.GetSpecificPrefab((ObstacleCategoryKey)datum.GetCategoryID(), datum.GetPrefabID());
            Obstacle spawnedTrigger = Instantiate<Obstacle>(prefabToImitate);

            spawnedTrigger.CreateFromData(prefabToImitate, datum);
            spawnedTrigger.DisableSingleSelection();

            var triggerColliders = spawnedTrigger.GetColliders();
            for (int j = 0, len = triggerColliders.Count; j < len; ++j)
            {
                triggerColliders[j].enabled = true;
            }

            Trigger obstacleTrigger = spawnedTrigger.GetTrigger();

            int triggerGroupID = obstacleTrigger.GetGroupID();

            // Triggers that share a group ID accumulate in one list.
            if (triggers.ContainsKey(triggerGroupID))
            {
                triggers[triggerGroupID].Add(obstacleTrigger);
            }
            else
            {
                triggers.Add(triggerGroupID, new List<Trigger>() { obstacleTrigger });
            }
        }

        //Reset the list of obstacles to just the ones that aren't triggers
        obstacleData.RemoveAll(datum => datum.GetCategoryID() == (int)ObstacleCategoryKey.Triggers);

        for (int i = 0; i < obstacleData.Count; ++i)
        {
            ObstacleData datum = obstacleData[i];
            ObstacleCategoryKey categoryKey = (ObstacleCategoryKey)datum.GetCategoryID();

            Obstacle prefabToImitate = categorizer.GetSpecificPrefab(categoryKey, datum.GetPrefabID());
            Obstacle spawnedObstacle = Instantiate<Obstacle>(prefabToImitate);

            spawnedObstacle.CreateFromData(prefabToImitate, datum);

            // The spawned transform is cached here so that ResetLevel can restore it through
            // RestoreTransformData.
            spawnedObstacle.CacheTransformData();
            spawnedObstacle.DisableSingleSelection();

            //Activate the keys.
            if (categoryKey == ObstacleCategoryKey.Keys)
            {
                // A demon-named key is taken only while demonKey is empty; otherwise the key fills
                // secretKey if that is still empty. In both cases the script is read from the
                // obstacle's first child.
                if (spawnedObstacle.name.Contains("Demon") && demonKey == null)
                {
                    demonKey = spawnedObstacle.transform.GetChild(0).GetComponent<SecretDemonKeyScript>();
                }

                else if (secretKey == null)
                {
                    secretKey = spawnedObstacle.transform.GetChild(0).GetComponent<SecretKeyScript>();
                }
            }

            var colliders = spawnedObstacle.GetColliders();
            for (int j = 0, len = colliders.Count; j < len; ++j)
            {
                colliders[j].enabled = true;
            }

            // For each of the obstacle's groups, every trigger in the matching trigger group is
            // given this obstacle; groups with no triggers are ignored.
            var groups = spawnedObstacle.GetGroups();
            for (int j = 0, len = groups.Count; j < len; ++j)
            {
                int group = groups[j];
                if (triggers.ContainsKey(group))
                {
                    var triggerList = triggers[group];

                    foreach (var trigger in triggerList)
                    {
                        trigger.AssignDelegate(spawnedObstacle);
                    }
                }
            }

            // Obstacles at or left of the fade-in collider's x plus its offset start fully
            // visible, and those further right start at alpha 0. For example, with the collider at
            // x 10 and offset 2, an obstacle at x 12 shows and one at 12.5 is hidden.
            Vector3 fadeInColliderPos = fadeInCollider.gameObject.transform.position;
            fadeInColliderPos.x += fadeInCollider.offset.x;

            spawnedObstacle.SetAlpha(spawnedObstacle.transform.position.x <= fadeInColliderPos.x ? 1.0f : 0.0f);

            spawnedObstacle.PlayAnimation();

            levelObstacles.Add(spawnedObstacle);

            int obstacleID = spawnedObstacle.GetID();

            var spawnedObstacleTp = spawnedObstacle.GetTeleporter();

            // Only obstacles that carry a teleporter take part in pairing.
            if (spawnedObstacleTp != null)
            {
                bool isEntranceTp = datum.GetEntranceFlag();

                spawnedObstacleTp.SetEntranceFlag(isEntranceTp);

                spawnedObstacleTp.SetAboveOtherTeleporterFlag(datum.GetAboveFlag());
                spawnedObstacleTp.ChangePortal();

                //We must assume it's a down teleporter
                if (isEntranceTp)
                {
                    // An entrance pairs with the first waiting exit and an exit with the first
                    // waiting entrance, and both sides receive the other's script and ID. For
                    // example, entrance 5 spawns with no exits waiting and is stored; exit 8 then
                    // takes it, 5 gets 8, 8 gets 5, and 5 leaves the dictionary.
                    if (upTeleporters.Count > 0)
                    {
                        // Get the first up teleporter and set the down teleporter to it.
                        var firstUpTeleporter = upTeleporters.First();
                        int firstUpTeleporterID = firstUpTeleporter.Key;
                        Teleporter firstUpTeleporterScript = firstUpTeleporter.Value;

                        spawnedObstacleTp.SetOtherTeleporter(firstUpTeleporterScript);
                        spawnedObstacleTp.SetOtherTeleporterID(firstUpTeleporterID);

                        // Set the first up teleporter to the spawned up tp. Then delete the up teleporter from the dictionary since it's paired.
                        firstUpTeleporterScript.SetOtherTeleporter(spawnedObstacleTp);
                        firstUpTeleporterScript.SetOtherTeleporterID(obstacleID);

                        upTeleporters.Remove(firstUpTeleporterID);
                    }
                    else
                    {
                        downTeleporters.Add(obstacleID, spawnedObstacleTp);
                    }
                }
                else
                {
                    if (downTeleporters.Count > 0)
                    {
                        // Get the first down teleporter and set the up teleporter to it.
                        var firstDownTeleporter = downTeleporters.First();
                        int firstDownTeleporterID = firstDownTeleporter.Key;
                        Teleporter firstDownTeleporterScript = firstDownTeleporter.Value;

                        spawnedObstacleTp.SetOtherTeleporter(firstDownTeleporterScript);
                        spawnedObstacleTp.SetOtherTeleporterID(firstDownTeleporterID);

                        // Set the first down teleporter to the spawned up tp. Then delete the down teleporter from the dictionary since it's paired.
                        firstDownTeleporterScript.SetOtherTeleporter(spawnedObstacleTp);
                        firstDownTeleporterScript.SetOtherTeleporterID(obstacleID);

                        downTeleporters.Remove(firstDownTeleporterID);
                    }
                    else
                    {
                        upTeleporters.Add(obstacleID, spawnedObstacleTp);
                    }
                }
            }
        }

        //Create the effect data

        for (int i = 0; i < musicLineData.Count; i++)
        {
            // Each music line becomes one EffectData and one duration at the same index, which
            // ProcessMusicLines and CheckLastMusicLine depend on.
            EffectData newEffectDatum = new EffectData(musicLineData[i], scriptableObjController);

            effectData.Add(newEffectDatum);

            musicLineDurations.Add(newEffectDatum.Duration);
        }

        // If mainParent has a child named MainParticlesPrefab3, the first such child's
        // ParticleSystem replaces the serialized mainParticles; otherwise the serialized reference
        // stays.
        for (int i = 0; i < mainParent.transform.childCount; ++i)
        {
            int childIndex = i;

            if (mainParent.transform.GetChild(childIndex).name == "MainParticlesPrefab3")
            {
                mainParticles = mainParent.transform.GetChild(childIndex).gameObject.GetComponent<ParticleSystem>();
                break;
            }
        }

        // Registration comes last, after everything has been spawned.
        ManagerBehaviour<LevelManager>.Instance.SetActiveDownloadedLevel(this);
    }

    public void StartFadingInAudio()
    {
        StartCoroutine("FadeInMusic");
    }

    /// <summary>
    /// Raises the volume from 0 to 1 over about audioFadeTime seconds; with 0.5, each frame adds
    /// twice its delta time. The final assignment clamps any overshoot from the last step.
    /// </summary>
    IEnumerator FadeInMusic()
    {
        audioSource.volume = 0.0f;
        while (audioSource.volume < 1.0f)
        {
            audioSource.volume += Time.deltaTime / audioFadeTime;
            yield return null;
        }

        audioSource.volume = 1.0f;
    }

    public void StartFadingOutAudio()
    {
        StartCoroutine("FadeOutMusic");
    }

    /// <summary>
    /// Lowers the volume at a fifth of the fade-in rate, so from full volume with audioFadeTime 0.5
    /// it takes about 2.5 seconds. The last step may go below 0, so volume is set to 0 afterwards.
    /// ResetLevel stops this by name, matching how StartFadingOutAudio starts it.
    /// </summary>
    IEnumerator FadeOutMusic()
    {
        float currentVolume = audioSource.volume;

        while (audioSource.volume > 0)
        {
            audioSource.volume -= (0.2f) * (Time.deltaTime / audioFadeTime);
            yield return null;
        }

        audioSource.volume = 0;
    }

    public long GetID()
    {
        return ID;
    }

    public void SetID(long id)
    {
        ID = id;
    }

    /// <summary>
    /// Maps a vehicle ID to a player mode: 0 is board, 1 board with double jump, 2 flappy, 3 flappy
    /// with teleport, 4 spaceship, and anything else flying car. DashPlayer's flags are static and
    /// shared, and each case sets both, so no flag from an earlier choice survives.
    /// </summary>
    public void SetPlayerVehicle(int choice)
    {
        player.normalMode = false;

        switch(choice)
        {
            case 0:
                DashPlayer.flappyTeleport = false;
                DashPlayer.doubleJump = false;
                player.boardFunc();
                break;
            case 1:
                DashPlayer.flappyTeleport = false;
                DashPlayer.doubleJump = true;
                player.boardFunc();
                break;

            case 2:
                DashPlayer.flappyTeleport = false;
                DashPlayer.doubleJump = false;
                player.flappyFunc();
                break;

            case 3:
                DashPlayer.flappyTeleport = true;
                DashPlayer.doubleJump = false;
                player.flappyFunc();
                break;
            case 4:
                DashPlayer.flappyTeleport = false;
                DashPlayer.doubleJump = false;
                player.spaceshipFunc();
                break;
            default:
                DashPlayer.flappyTeleport = false;
                DashPlayer.doubleJump = false;
                player.flyingcarFunc();
                break;
        }
    }

    /// <summary>
    /// Replaces the camera, spike and background clips with the fixed reset clips and plays them;
    /// the pattern animation is left as it is.
    /// </summary>
    public void PlayResetAnimations()
    {
        cameraAnimation.clip = cameraFixAnimation;
        topSpikes.clip = topSpikeRowLeaveAnim;
        bottomSpikes.clip = bottomSpikeRowLeaveAnim;
        backgroundAnimation.clip = backgroundFadeInAnim;

        cameraAnimation.Play();
        topSpikes.Play();
        bottomSpikes.Play();
        backgroundAnimation.Play();
    }

    public List<Obstacle> GetLevelObstacles()
    {
        return levelObstacles;
    }

    /// <summary>
    /// Ends the current attempt and starts the next. It stops the music, the fade-out, the
    /// music-line coroutine and the progress bar, and counts the attempt. It then restores time
    /// scale, camera, player, vehicle, spikes, triggers and obstacles before calling StartPlaying.
    /// canUpdate is cleared early so Update stops driving LevelManager during the reset.
    /// </summary>
    public void ResetLevel()
    {

        audioSource.Stop();
        StopCoroutine("FadeOutMusic");

        // Kill the coroutine.

        if (musicLineCoroutine != null)
        {
            StopCoroutine(musicLineCoroutine);
            musicLineCoroutine = null;
        }

        downloadedLevelProgressBar.StopCalculatingProgress();

        // countLoads is static, so the attempt count persists across DownloadedLevel instances;
        // AssignText then shows it.
        TriesCounter.countLoads++;
        attemptsCounter.AssignText();

        canUpdate = false;

        ChangeTimeScale(1.0f);

        // Follow is disabled before the camera is moved back; StartPlaying enables it again.
        smoothFollow2DScript.enabled = false;

        Camera.main.transform.position = originalCameraPosition;

        player.EditorReset();

        SetPlayerVehicle(vehicleChoice);

        if (spawnedLevelEnd != null)
        {
            Destroy(spawnedLevelEnd);
            spawnedLevelEnd = null;
        }

        backgroundAnimation.Stop();

        topSpikes.Stop();
        bottomSpikes.Stop();

        cameraAnimation.Stop();

        // Camera rotation and orthographic size are set to fixed values, undoing any change left
        // by the stopped camera animation.
        Camera.main.transform.rotation = new Quaternion();
        Camera.main.orthographicSize = 5.5f;

        patternAnimation.Stop();

        backgroundGradient.GetComponent<CanvasGroup>().alpha = 1;

        Vector3 playerPos = initialPlayerPos;
        player.transform.position = playerPos;

        Vector3 mainParentPosition = mainParent.transform.position;
        // The main parent keeps its y and z but is placed 2.1 units ahead of the player on x.
        mainParentPosition.x = player.transform.position.x + 2.1f;

        mainParent.transform.position = mainParentPosition;

        topSpikeContainer.transform.position = originalTopSpikePosition;
        bottomSpikeContainer.transform.position = originalBottomSpikePosition;

        // Each trigger with a stop callback has it invoked before the next attempt.
        foreach (List<Trigger> triggerGroup in triggers.Values)
        {
            foreach (Trigger trigger in triggerGroup)
            {
                if (trigger.OnTriggerStop != null)
                {
                    trigger.OnTriggerStop();
                }
            }
        }

        foreach (Obstacle obstacle in levelObstacles)
        {

            // Destroyed obstacles compare equal to null in Unity and are skipped. The rest are
            // reactivated, since the last line may have hidden them, restored to their cached
            // transform and faded by the same rule as at spawn.
            if (obstacle != null)
            {
                obstacle.gameObject.SetActive(true);
                obstacle.RestoreTransformData();
                obstacle.ResetPowerUpTag();

                obstacle.StopAnimation();
                Vector3 fadeInColliderPos = fadeInCollider.gameObject.transform.position;
                fadeInColliderPos.x += fadeInCollider.offset.x;

                obstacle.SetAlpha(obstacle.transform.position.x <= fadeInColliderPos.x ? 1.0f : 0.0f);

                var teleporter = obstacle.GetTeleporter();

                if (teleporter != null)
                {
                    teleporter.ResetPortal();
                }
            }

        }

        // The attempts UI hidden by the last music line is shown again before the next attempt
        // starts.
        attemptsCanvas.SetActive(true);

        StartPlaying();
    }

    /// <summary>
    /// StartPlaying destroys the screen registered here and clears the reference.
    /// </summary>
    public void SetGameOverScreenReference(GameObject screen)
    {
        gameOverScreen = screen;
    }

    public DownloadedLevelProgressBarScript GetProgressBar()
    {
        return downloadedLevelProgressBar;
    }
}
