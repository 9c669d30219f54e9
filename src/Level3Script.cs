/*
 * Runs level three as one fixed timeline: Start prepares the player and launches GradientStart,
 * which steps through 52 pauses made with WaitForSeconds, most of them 1.9645 s long. After each
 * pause the coroutine may recolor the main particle system, play the background animation, play a
 * named camera clip and a fade on mainAnim, switch the backdrop through MainGradientScript, and
 * call a SpawnLv1 method that places obstacles, boosts or power-ups. The static
 * DashPlayer.inPractice flag is checked at every step. When it is set, the particle color and
 * gradient calls are skipped, but camera moves, spawns and particle gravity still change. The
 * timeline ends with EndLevelSpawn about 101.56 s after the coroutine starts.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// A scene component that holds Inspector references to everything the timeline drives. Every color
/// field defaults to red, so unless each one is set in the Inspector, every tint step applies the
/// same red.
/// </summary>
public class Level3Script : MonoBehaviour {

    //BLACK, WHITE, RED, GREEN, YELLOW, BLUE, PURPLE
    public Color blueColor = Color.red;
    public Color greenColor = Color.red;
    public Color yellowColor = Color.red;
    public Color redColor = Color.red;
    public Color purpleColor = Color.red;
    public Color whiteColor = Color.red;
    public Color blackColor = Color.red;
    /// <summary>
    /// Played with no clip name, so it runs its default clip, at most steps of the timeline.
    /// </summary>
    public Animation BackgroundAnim;
    /// <summary>
    /// Its startColor is changed step by step outside practice. Its gravityModifier is changed at
    /// three points, and those changes happen in practice mode too.
    /// </summary>
    public ParticleSystem mainParticles;
    /// <summary>
    /// Used only in Start, to reach its DashPlayer component when the game is not multiplayer.
    /// </summary>
    public GameObject PLAYERgameObject;
    /// <summary>
    /// Must carry a MainGradientScript. Each gradient switch looks that component up again with
    /// GetComponent when it runs. If the component is missing, the call throws and the coroutine
    /// stops at that step.
    /// </summary>
    public GameObject MAINgameObject;
    /// <summary>
    /// The names passed to Play below (FadeInSlow, FadeIn and FadeOutSlow) must match clips on this
    /// Animation component.
    /// </summary>
    public Animation mainAnim;
    /// <summary>
    /// The top and bottom collide animations are played in when the Flappy section starts and
    /// played out six steps later with their Out clips.
    /// </summary>
    public Animation topCollideAnim;
    public Animation bottomCollideAnim;
    /// <summary>
    /// Must carry a SpawnLv1 component. Every spawn call fetches it again with GetComponent, so a
    /// missing component throws at the first spawn step and ends the coroutine.
    /// </summary>
    public GameObject SPAWNgameObject;
    public ParticleSystem cloudOfSmoke;
    public Animation holdAnim;
    public Animation tapAnim;
    /// <summary>
    /// Plays named camera moves. Several come in matching pairs later in the timeline:
    /// CameraRotate90Right with CameraRotate90RightBack, CameraRotate90Left with
    /// CameraRotate90LeftBack, and CameraFlip180 with CameraFlip0.
    /// </summary>
    public Animation CameraAnim;
    public static bool Level3Bool = false;


    // Use this for initialization
    void Start () {
        // The player is set up through normalFunc only in single-player. In multiplayer this Start
        // does not call it.
        if (Multiplayer.isMultiplayer == false)
        {
            PLAYERgameObject.GetComponent<DashPlayer>().normalFunc();
        }
        // StartCoroutine runs GradientStart up to its first yield before it returns. The
        // background animation and the first fade have therefore already started when the practice
        // check below runs.
        StartCoroutine(GradientStart());
        // In practice mode the coroutine never changes the particle color, so this green tint, set
        // once at load, stays for the whole level.
        if (DashPlayer.inPractice == true)
        {
            mainParticles.startColor = greenColor;
        }
    }
    /// <summary>
    /// Every step has the same shape: a pause, then a batch of calls with no yield between them, so
    /// the whole batch lands in one frame. The calls guarded by inPractice are only the particle
    /// tint and the gradient switch. The flag is read again at each step, so a change in the middle
    /// of the level takes effect from the next step on.
    /// </summary>
    IEnumerator GradientStart()
    {
        BackgroundAnim.Play();
        mainAnim.Play("FadeInSlow");
        // The first pause is 1.8 s rather than 1.9645 s. The spikeDropSpawn call below therefore
        // fires 1.8 s after the coroutine starts.
        yield return new WaitForSeconds(1.8f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = yellowColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraMoveIn");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeInSlow");
        SPAWNgameObject.GetComponent<SpawnLv1>().spikeDropSpawn();
        // Timing is cumulative, so lengthening or shortening any one pause shifts every later
        // spawn and camera move by the same amount.
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraMoveOut");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        mainAnim.Play("FadeInSlow");
        // This step comes after two pauses, so boostNormalSpawn1 fires 1.8 + 1.9645 = 3.7645 s
        // after the start.
        SPAWNgameObject.GetComponent<SpawnLv1>().boostNormalSpawn1();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraZoom1");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        mainAnim.Play("FadeInSlow");
        // This step plays a camera zoom and a gradient change but calls no spawn method.
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraMoveIn");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        mainAnim.Play("FadeInSlow");
        SPAWNgameObject.GetComponent<SpawnLv1>().boostNormalSpawn2();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraMoveOut");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        mainAnim.Play("FadeInSlow");
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraMoveIn");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeInSlow");
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        // From here on, several steps play BackgroundAnim after the spawn call instead of first.
        // Nothing yields in between, so the changed order has no effect on timing.
        CameraAnim.Play("CameraMoveOut");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        mainAnim.Play("FadeInSlow");
        SPAWNgameObject.GetComponent<SpawnLv1>().boostNormalSpawn3();
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = yellowColor;
        }
        // CameraAnimMain is played on many steps in a row from here on, while the particle tint
        // and gradient keep changing.
        CameraAnim.Play("CameraAnimMain");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        CameraAnim.Play("CameraAnimMain");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        // bolderSpawn is called here and again five steps later.
        SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = yellowColor;
        }
        CameraAnim.Play("CameraAnimMain");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().spike2Spawn();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraAnimMain");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        mainAnim.Play("FadeInSlow");
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraAnimMain");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        mainAnim.Play("FadeInSlow");
        SPAWNgameObject.GetComponent<SpawnLv1>().boostNormalSpawn4();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        CameraAnim.Play("CameraAnimMain");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        CameraAnim.Play("CameraAnimMain");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        // CameraRotateLeft has no matching return clip in this script. CameraAnimMain played later
        // is what follows it here.
        CameraAnim.Play("CameraRotateLeft");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        // BoardPower opens the board section. The pause after it is 1.8645 s, which is 0.1 s
        // shorter than the usual 1.9645 s.
        SPAWNgameObject.GetComponent<SpawnLv1>().BoardPower();
        yield return new WaitForSeconds(1.8645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        // Particle gravity is set to zero here whether or not practice mode is on. It stays zero
        // until the Flappy section sets it to -0.5.
        mainParticles.gravityModifier = 0;
        BackgroundAnim.Play();
        // The rotation started here is played back by CameraRotate90RightBack four steps later.
        CameraAnim.Play("CameraRotate90Right");
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        CameraAnim.Play("CameraZoom1");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        CameraAnim.Play("CameraZoom1");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().boostNormalSpawn1();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        CameraAnim.Play("CameraMoveIn");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        BackgroundAnim.Play();
        // This returns the camera from CameraRotate90Right. The purple gradient is chosen again
        // here, matching the previous step.
        CameraAnim.Play("CameraRotate90RightBack");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        mainAnim.Play("FadeInSlow");
        SPAWNgameObject.GetComponent<SpawnLv1>().boardCube2Spawn();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        CameraAnim.Play("CameraAnimMain");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        // This step and the next two play no mainAnim fade, only the camera, gradient and
        // background calls.
        CameraAnim.Play("CameraRotateLeft");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = yellowColor;
        }
        CameraAnim.Play("CameraZoom1");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().boardCube3Spawn();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        // CameraFlip180 is played back by CameraFlip0 two steps later.
        CameraAnim.Play("CameraFlip180");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        CameraAnim.Play("CameraMoveIn");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
        yield return new WaitForSeconds(1.9645f);
        // This step calls neither BackgroundAnim nor a gradient method. The particle tint is set
        // after the camera clip rather than before it.
        CameraAnim.Play("CameraFlip0");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blackColor;
        }
        SPAWNgameObject.GetComponent<SpawnLv1>().boardCube4Spawn();
        yield return new WaitForSeconds(1.9645f);
        CameraAnim.Play("CameraAnimMain");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        yield return new WaitForSeconds(1.9645f);
        BackgroundAnim.Play();
        // CameraRotate90Left is played back by CameraRotate90LeftBack two steps later.
        CameraAnim.Play("CameraRotate90Left");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        // This step has a second inPractice check for the tint. Both checks skip together in
        // practice mode.
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        CameraAnim.Play("CameraAnimMain");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        SPAWNgameObject.GetComponent<SpawnLv1>().boostNormalSpawn1();
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = yellowColor;
        }
        // The gradient is set to red for four steps running, so in this stretch only the particle
        // tint and the camera change the look.
        CameraAnim.Play("CameraRotate90LeftBack");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        CameraAnim.Play("CameraAnimMain");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        BackgroundAnim.Play();
        // FlappyPower is called one step before the first Flappy obstacles, so the power-up comes
        // before them.
        SPAWNgameObject.GetComponent<SpawnLv1>().FlappyPower();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blackColor;
        }
        // A negative gravity modifier sends the particles upward during the Flappy section. This
        // change is made in practice mode as well.
        mainParticles.gravityModifier = -0.5f;
        CameraAnim.Play("CameraZoom1");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
        }
        // Each Flappy step uses FadeOutSlow instead of FadeInSlow, until the section ends.
        mainAnim.Play("FadeOutSlow");
        BackgroundAnim.Play();
        // The first Flappy obstacles spawn after 32 pauses: 1.8 + 1.8645 + 30 × 1.9645 = 62.5995 s
        // after the start.
        SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn1();
        // These two collide clips are played only here. They are undone by TopCollideAnimOut and
        // BottomCollideAnimOut six steps later.
        topCollideAnim.Play("TopCollideAnim");
        bottomCollideAnim.Play("BottomCollideAnim");
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        CameraAnim.Play("CameraAnimMain");
        BackgroundAnim.Play();
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeOutSlow");
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blackColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraAnimMain");
        SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn2();
        mainAnim.Play("FadeOutSlow");
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        CameraAnim.Play("CameraAnimMain");
        mainAnim.Play("FadeOutSlow");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn1();
        // This is the second pause of 1.8645 s, which is 0.1 s shorter than usual, inside the
        // Flappy section.
        yield return new WaitForSeconds(1.8645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blackColor;
        }
        CameraAnim.Play("CameraZoom1");
        BackgroundAnim.Play();
        mainAnim.Play("FadeOutSlow");
        SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn2();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        mainAnim.Play("FadeOutSlow");
        CameraAnim.Play("CameraAnimMain");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn2();
        mainAnim.Play("FadeOutSlow");
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blackColor;
        }
        // The first FadeInSlow after the run of FadeOutSlow steps. It is played together with the
        // collide Out clips and BoardPower, which close the Flappy section.
        mainAnim.Play("FadeInSlow");
        CameraAnim.Play("CameraAnimMain");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimOut");
        bottomCollideAnim.Play("BottomCollideAnimOut");
        SPAWNgameObject.GetComponent<SpawnLv1>().BoardPower();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        // Particle gravity goes back to zero, the same value set before the Flappy section, again
        // whether or not practice mode is on.
        mainParticles.gravityModifier = 0;
        CameraAnim.Play("CameraFlip180");
        BackgroundAnim.Play();
        // SecretKeySpawn is called only once in the timeline, and it is not conditioned on
        // practice mode.
        SPAWNgameObject.GetComponent<SpawnLv1>().SecretKeySpawn();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraFlip0");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        mainAnim.Play("FadeInSlow");
        SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
        // This is the third and last pause of 1.8645 s.
        yield return new WaitForSeconds(1.8645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blueColor;
        }
        CameraAnim.Play("CameraMoveIn");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = redColor;
        }
        CameraAnim.Play("CameraMoveOut");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        // Several steps from here on use the FadeIn clip instead of FadeInSlow, so mainAnim must
        // carry both.
        mainAnim.Play("FadeIn");
        SPAWNgameObject.GetComponent<SpawnLv1>().boostNormalSpawn3();
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = purpleColor;
        }
        BackgroundAnim.Play();
        CameraAnim.Play("CameraZoom1");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        mainAnim.Play("FadeIn");
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = greenColor;
        }
        CameraAnim.Play("CameraZoom1");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
        }
        mainAnim.Play("FadeIn");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().boostNormalSpawn1();
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        BackgroundAnim.Play();
        // CameraTiltUp1 and CameraTiltUp2 are played on two steps in a row, and no return clip
        // follows them here.
        CameraAnim.Play("CameraTiltUp1");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
        }
        mainAnim.Play("FadeIn");
        SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
        yield return new WaitForSeconds(1.9645f);
        // This step sets no particle tint, so outside practice the white from the previous step
        // stays.
        CameraAnim.Play("CameraTiltUp2");
        if (DashPlayer.inPractice == false)
        {
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
        }
        mainAnim.Play("FadeInSlow");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
        yield return new WaitForSeconds(1.9645f);
        CameraAnim.Play("CameraZoom1");
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = blackColor;
        }
        SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
        BackgroundAnim.Play();
        // These are the only two 1.9 s pauses, each 0.0645 s shorter than the usual step.
        yield return new WaitForSeconds(1.9f);
        SPAWNgameObject.GetComponent<SpawnLv1>().boardCube3Spawn();
        CameraAnim.Play("CameraMoveIn");
        BackgroundAnim.Play();
        yield return new WaitForSeconds(1.9f);
        BackgroundAnim.Play();
        CameraAnim.Play("CameraMoveOut");
        // The last few steps only restart the background, spawn boosts and set one final tint. No
        // camera or gradient changes happen here.
        yield return new WaitForSeconds(1.9645f);
        if (DashPlayer.inPractice == false)
        {
            mainParticles.startColor = whiteColor;
        }
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().boostNormalSpawn4();
        yield return new WaitForSeconds(1.9645f);
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnLv1>().boostNormalSpawn1();
        // This is the last pause. The final step below runs about 1.8 + 3 × 1.8645 + 2 × 1.9 + 46
        // × 1.9645 = 101.5605 s after GradientStart begins.
        yield return new WaitForSeconds(1.9645f);
        BackgroundAnim.Play();
        mainAnim.Play("FadeInSlow" );
        // EndLevelSpawn is the last spawn of the script. After CameraAnimMain the coroutine
        // returns and schedules nothing further.
        SPAWNgameObject.GetComponent<SpawnLv1>().EndLevelSpawn();
        CameraAnim.Play("CameraAnimMain");

    }
}
