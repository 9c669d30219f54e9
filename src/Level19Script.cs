/*
 * Runs one level's timed show from a single coroutine. Start calls boardFunc on the player outside
 * multiplayer, launches GradientStart, and in practice mode tints the main particles green.
 * GradientStart then steps through a fixed beat of about 1.85 scaled seconds. On each beat it
 * replays the spike, particle and background animations, swaps both border sprites, starts a
 * camera clip and often asks SpawnObjects for the next obstacle group. Gradient and particle-tint
 * changes are skipped while DashPlayer.inPractice is true, but gravity and Time.timeScale changes
 * apply in both modes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Every reference below is set in the Unity inspector and is used without null checks. If one is
/// missing, the first step that touches it throws, and because Unity ends a coroutine that throws,
/// the rest of the sequence after that step does not run.
/// </summary>
public class Level19Script : MonoBehaviour {

    /// <summary>
    /// Restarted with its default clip through Play() on nearly every beat, so a single
    /// looping-free clip suits it best.
    /// </summary>
    public Animation BackgroundAnim;
    /// <summary>
    /// The coroutine drives both its start color and its gravity. Gravity goes 0.5 at the opening,
    /// 0 midway, -0.5 later and 0 again, so particles first fall, then float, then rise, then
    /// float.
    /// </summary>
    public ParticleSystem mainParticles;
    /// <summary>
    /// Must carry a DashPlayer component. It is fetched only once, in Start, and only outside
    /// multiplayer.
    /// </summary>
    public GameObject PLAYERgameObject;
    /// <summary>
    /// Must carry a MainGradientScript. GetComponent is called again at each gradient change
    /// instead of being cached, so that component has to stay attached for the whole run.
    /// </summary>
    public GameObject MAINgameObject;
    /// <summary>
    /// mainAnim always gets named clips, almost always FadeOutQuickIn2. Some beats change only one
    /// of the two collide animations, so the other keeps whatever its last clip left on screen.
    /// </summary>
    public Animation mainAnim, topCollideAnim, bottomCollideAnim;
    /// <summary>
    /// Must carry a SpawnObjects component. Each spawn request does a fresh GetComponent lookup on
    /// this object.
    /// </summary>
    public GameObject SPAWNgameObject;
    public ParticleSystem cloudOfSmoke;
    /// <summary>
    /// All five tints default to Color.red. Unless the inspector overrides them, every tint change
    /// in the sequence produces the same red, and the color names describe only the intended
    /// inspector values.
    /// </summary>
    public Color blueColor = Color.red, greenColor = Color.red, yellowColor = Color.red, redColor = Color.red, purpleColor = Color.red;
    /// <summary>
    /// Plays named clips only. Animation.Play(string) uses PlayMode.StopSameLayer by default, so
    /// each new camera clip stops the one before it on the same layer.
    /// </summary>
    public Animation CameraAnim;
    public static bool Level19Bool = false;
    /// <summary>
    /// These three are replayed with their default clips on nearly every beat. particleAnim also
    /// runs in the opening step.
    /// </summary>
    public Animation topSpikes, bottomSpikes, particleAnim;
    /// <summary>
    /// From the first beat on, both renderers get the same sprite at each beat, strictly
    /// alternating: sprite02, then sprite01, then sprite02 again. Until that first beat they show
    /// whatever sprite the scene gave them.
    /// </summary>
    public SpriteRenderer topRend, bottomRend;
    public Sprite sprite01, sprite02;

    /// <summary>
    /// Unity calls this once before the first frame update of this component.
    /// </summary>
    void Start()
    {
        // boardFunc is called only in single player. In multiplayer the player object is not
        // touched here.
        if (Multiplayer.isMultiplayer == false)
        {
            PLAYERgameObject.GetComponent<DashPlayer>().boardFunc();
        }

        // StartCoroutine runs the coroutine body at once, up to its first yield. So the opening
        // step, including gravity 0.5 and BoardSpawn03, happens before the practice check below
        // runs.
        StartCoroutine(GradientStart());

        // In practice mode this is the only particle tint this class applies, because every later
        // tint assignment sits behind the same inPractice test.
        if (DashPlayer.inPractice == true)
        {
            mainParticles.startColor = greenColor;
        }
    }

    /// <summary>
    /// Works as a fixed timeline with no loop. The steps between two yields all run in the same
    /// frame, so their order inside a step changes only the order of the calls, not when they
    /// happen. WaitForSeconds counts scaled time, so each beat lasts longer in real seconds while
    /// Time.timeScale is below 1. At normal speed the first beats fall at 0, 1.85, 3.65 and 5.5
    /// seconds.
    /// </summary>
    IEnumerator GradientStart()
    {
        // The opening step sets gravity to 0.5 before the first beat and starts the first obstacle
        // board, then waits for beat one.
        particleAnim.Play();
        mainParticles.gravityModifier = 0.5f;
        mainAnim.Play("FadeOutQuickIn2");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn03();
        // This first wait is 1.85 s, and the next one is 1.8 s. Together they place beat two at
        // 3.65 s.
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimLv19_3");
        // First sprite swap. Every later beat flips both renderers to the other sprite, so one
        // swap left out or doubled would put all later beats out of phase.
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        BackgroundAnim.Play();
        // Early beats alternate CameraRotateLeftLv19 and CameraRotateRightLv19. This keeps the
        // camera swinging back and forth around its rest pose.
        CameraAnim.Play("CameraRotateLeftLv19");
        mainAnim.Play("FadeOutQuickIn2");
        // Outside practice each beat asks MainGradientScript for one named gradient. In practice
        // no gradient call is made, so the background keeps whatever gradient the scene started
        // with.
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        // 1.8 s instead of the usual 1.85 s, so every later beat lands 0.05 s earlier than a pure
        // 1.85 s grid would give.
        yield return new WaitForSeconds(1.8f);
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimLv19_4");
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        CameraAnim.Play("CameraRotateRightLv19");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        // Outside practice this is the first tint assignment. Until this second beat the particles
        // keep the start color the particle system had in the scene.
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimLv19_3");
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        CameraAnim.Play("CameraRotateLeftLv19");
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        topCollideAnim.Play("TopCollideAnimOut");
        bottomCollideAnim.Play("BottomCollideAnimLv19_4");
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        CameraAnim.Play("CameraRotateRightLv19");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        // Only the bottom collide animation changes on this beat.
        bottomCollideAnim.Play("BottomCollideAnimLv19_3");
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeOutQuickIn2");
        CameraAnim.Play("CameraRotateLeftLv19");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        bottomCollideAnim.Play("BottomCollideAnimLv19_4");
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        CameraAnim.Play("CameraRotateRightLv19");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv19_3");
        bottomCollideAnim.Play("BottomCollideAnimLv19_3");
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        // CameraWubWub starts here; the camera clips that follow stop it through the default
        // StopSameLayer play mode.
        CameraAnim.Play("CameraWubWub");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeOutQuickIn2");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        // This beat is split into 0.4 s and 1.45 s, which still adds up to 1.85 s. BoardSpawn01
        // therefore arrives 0.4 s into the beat without moving the beats that follow.
        yield return new WaitForSeconds(0.4f);
        SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn01();
        yield return new WaitForSeconds(1.45f);
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        // Both collide animations switch to their Lv19_4 clips at once here, where earlier beats
        // changed the top and bottom on different schedules.
        topCollideAnim.Play("TopCollideAnimLv19_4");
        bottomCollideAnim.Play("BottomCollideAnimLv19_4");
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        CameraAnim.Play("CameraMoveInOut");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        // Time.timeScale is global, so this slows all scaled-time animation, particles and waits.
        // The 0.8 s wait below then takes 0.8 / 0.25 = 3.2 real seconds.
        Time.timeScale = 0.25f;
        yield return new WaitForSeconds(0.8f);
        Time.timeScale = 0.5f;
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        // Two spawns are requested in the same frame. Their order matters only as far as
        // SpawnObjects makes it matter.
        SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost03Spawn();
        SPAWNgameObject.GetComponent<SpawnObjects>().FlyingCarVehicleSpawn();
        topCollideAnim.Play("TopCollideAnimCloseIn");
        bottomCollideAnim.Play("BottomCollideAnim");
        CameraAnim.Play("CameraAroundTheWorldHalf");
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9f);
        // From here most beats start by asking for a Flappy obstacle group before the visuals
        // change.
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        topCollideAnim.Play("TopCollideAnimCloseOut");
        // Returns to normal speed. Because timeScale stays set until some code changes it, each
        // slowed stretch in this sequence ends with an explicit reset to 1 like this one.
        Time.timeScale = 1f;
        BackgroundAnim.Play();
        CameraAnim.Play("CameraLevel17SwitchQuick2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        mainAnim.Play("FadeOutQuickIn2");
        yield return new WaitForSeconds(1.85f);
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn03();
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv19");
        CameraAnim.Play("CameraRotateRightLv19");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.85f);
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn04();
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        CameraAnim.Play("CameraRotateLeftLv19");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        yield return new WaitForSeconds(1.85f);
        // Two spawns on one beat. The secret key pickup is requested together with FlappySpawn05
        // in the same frame.
        SPAWNgameObject.GetComponent<SpawnObjects>().SecretKeySpawn();
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn05();
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        CameraAnim.Play("CameraRotateRightLv19");
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.85f);
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn06();
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        CameraAnim.Play("CameraWubWub3");
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        yield return new WaitForSeconds(1.85f);
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        CameraAnim.Play("CameraRotateLeftLv19");
        mainAnim.Play("FadeOutQuickIn2");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        yield return new WaitForSeconds(1.85f);
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn04();
        topSpikes.Play();
        bottomSpikes.Play();
        particleAnim.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        BackgroundAnim.Play();
        CameraAnim.Play("CameraRotateRightLv19");
        // This beat plays the FadeOut clip instead of FadeOutQuickIn2. The next beat returns to
        // FadeOutQuickIn2.
        mainAnim.Play("FadeOut");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        yield return new WaitForSeconds(1.85f);
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn06();
        // This beat leaves out the spike replays. Setting gravity to 0 stops the downward pull
        // that the opening step set.
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        mainParticles.gravityModifier = 0f;
        particleAnim.Play();
        CameraAnim.Play("CameraWubWub3");
        mainAnim.Play("FadeOutQuickIn2");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        yield return new WaitForSeconds(1.85f);
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn05();
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        // Half speed again for this beat. The split waits of 1 s and 0.5 s take 2 and 1 real
        // seconds, so NormalVehicleSpawn arrives 2 real seconds in and this beat lasts 1.5 scaled
        // seconds.
        Time.timeScale = 0.5f;
        particleAnim.Play();
        CameraAnim.Play("CameraAroundTheWorldHalf");
        topCollideAnim.Play("TopCollideAnimCloseInOutSlow");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        yield return new WaitForSeconds(1f);
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalVehicleSpawn();
        yield return new WaitForSeconds(0.5f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        // Back to normal speed right after the vehicle spawn, so the slowed stretch covers only
        // the vehicle switch.
        Time.timeScale = 1f;
        CameraAnim.Play("CameraRotateRightQuick");
        topCollideAnim.Play("TopCollideAnimCloseInOutSlow");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        // This beat is split into 1 s and 0.85 s, which again adds up to 1.85 s. NormalSpawn01
        // arrives partway through the beat.
        yield return new WaitForSeconds(1f);
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn01();
        yield return new WaitForSeconds(0.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        CameraAnim.Play("CameraRotateRightQuick");
        topCollideAnim.Play("TopCollideAnimCloseInOutSlow");
        CameraAnim.Play("CameraTiltUpQuick");
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        CameraAnim.Play("CameraRotateRightQuick");
        CameraAnim.Play("CameraTiltUpQuick2");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        // This spawn comes after the visuals but runs in the same frame as them, so it is not
        // delayed relative to the beat.
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn03();
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        CameraAnim.Play("CameraTiltUpQuick");
        mainAnim.Play("FadeOutQuickIn2");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        CameraAnim.Play("CameraTiltUpQuick2");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        // This vehicle spawn is followed on the next beat by FlappySpawn01 and a series of Wave
        // spawns.
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappyVehicleSpawn();
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
        mainParticles.gravityModifier = -0.5f;
        CameraAnim.Play("CameraWubWub3");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        // From here almost every beat replays TopCollideAnimQuickInOut and
        // BottomCollideAnimSmallIn together, giving the same squeeze on each beat.
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn01();
        bottomCollideAnim.Play("BottomCollideAnim");
        CameraAnim.Play("CameraRotateLeftLv19");
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn05();
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        mainAnim.Play("FadeOutQuickIn2");
        CameraAnim.Play("CameraRotateRightLv19");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        // Wave and Flappy spawns alternate beat by beat through this stretch: WaveSpawn02,
        // FlappySpawn02, WaveSpawn03, then FlappySpawn02.
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn02();
        CameraAnim.Play("CameraRotateRightQuick");
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
        CameraAnim.Play("CameraRotateLeftQuick");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn03();
        BackgroundAnim.Play();
        CameraAnim.Play("CameraWubWub3");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
        CameraAnim.Play("CameraRotateLeftLv19");
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        // This beat is split into 0.4 s and 1.45 s for SpaceshipVehicleSpawn, keeping the 1.85 s
        // beat spacing.
        yield return new WaitForSeconds(0.4f);
        SPAWNgameObject.GetComponent<SpawnObjects>().SpaceshipVehicleSpawn();
        yield return new WaitForSeconds(1.45f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        CameraAnim.Play("CameraRotateRightLv19");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeOutQuickIn2");
        // This shorter 1.7 s wait pulls every later beat 0.15 s earlier than a 1.85 s step would.
        yield return new WaitForSeconds(1.7f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn04();
        CameraAnim.Play("CameraWubWub3");
        // Gravity returns to 0 and stays there to the end, since no later step changes it.
        mainParticles.gravityModifier = 0f;
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn05();
        CameraAnim.Play("CameraRotate90Right");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }

        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn03();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        CameraAnim.Play("CameraRotate90RightBack");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn02();
        CameraAnim.Play("CameraRotate90Right");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn08();
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn03();
        BackgroundAnim.Play();
        CameraAnim.Play("CameraRotate90RightBack");
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn02();
        CameraAnim.Play("CameraWubWub2");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeOutQuickIn2");
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        yield return new WaitForSeconds(1.85f);
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn04();
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        CameraAnim.Play("CameraWubWub3");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        bottomCollideAnim.Play("BottomCollideAnimSmallIn");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn02();
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        // The bottom collide animation goes back to BottomCollideAnim here, and the next two beats
        // leave it alone.
        bottomCollideAnim.Play("BottomCollideAnim");
        CameraAnim.Play("CameraWubWub2");
        SPAWNgameObject.GetComponent<SpawnObjects>().FlyingCarVehicleSpawn();
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        CameraAnim.Play("CameraRotate90Left");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn03();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraRotate90LeftBack");
        topCollideAnim.Play("TopCollideAnimQuickInOut");
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        CameraAnim.Play("CameraAroundTheWorldHalf");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        // The vehicle switch and the secret demon key spawn happen together. Both collide
        // animations then play their Out clips, so the squeeze pattern ends here.
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalVehicleSpawn();
        SPAWNgameObject.GetComponent<SpawnObjects>().SecretDemonKeySpawn();
        topCollideAnim.Play("TopCollideAnimOut");
        bottomCollideAnim.Play("BottomCollideAnimOut");
        yield return new WaitForSeconds(1.85f);
        Time.timeScale = 0.5f;
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        CameraAnim.Play("CameraWubWub2");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn02();
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        CameraAnim.Play("CameraWubWub3");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn01();
        yield return new WaitForSeconds(1.85f);
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite02;
        bottomRend.sprite = sprite02;
        particleAnim.Play();
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        CameraAnim.Play("CameraTiltUpQuick");
        mainAnim.Play("FadeOutQuickIn2");
        yield return new WaitForSeconds(1.55f);
        // EndLevelSpawn and the return to normal speed happen in the same frame. So whatever
        // EndLevelSpawn starts runs at timeScale 1.
        SPAWNgameObject.GetComponent<SpawnObjects>().EndLevelSpawn();
        Time.timeScale = 1f;
        topSpikes.Play();
        bottomSpikes.Play();
        topRend.sprite = sprite01;
        bottomRend.sprite = sprite01;
        particleAnim.Play();
        BackgroundAnim.Play();
        // Final step. After the gradient call the coroutine ends and nothing is reset: the last
        // camera clip, gradient, tint, sprite01 and gravity 0 all remain as left here.
        CameraAnim.Play("CameraWubWub3");
        mainAnim.Play("FadeOutQuickIn2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
    }
}
