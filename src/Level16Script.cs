/*
 * Plays a fixed, hand-timed script for one level. Start sets up the player and particles and
 * launches GradientStart, which then runs straight through until it calls EndLevelSpawn. Most
 * steps are a 1.9-second beat that recolors the main particles, plays a camera clip, plays
 * BackgroundAnim and both collide clips, and often asks the SpawnObjects component on
 * SPAWNgameObject for the next objects. DashPlayer.inPractice, read at every beat, decides whether
 * the color cycles at all. Gravity and Time.timeScale are also changed at fixed beats, and the
 * timeScale change stretches later waits in real time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level16Script : MonoBehaviour
{
    public static bool Level16Bool = false;

    public Animation BackgroundAnim;
    public ParticleSystem mainParticles;

    public GameObject PLAYERgameObject;

    public Animation mainAnim;

    /// <summary>
    /// Both collide Animations need clips named TopCollideAnimLv16, BottomCollideAnimLv16,
    /// BottomCollideAnimLv1602 and the two Out clips, because GradientStart plays them by name.
    /// </summary>
    public Animation topCollideAnim;
    public Animation bottomCollideAnim;

    /// <summary>
    /// Must carry a SpawnObjects component, which GetComponent looks up again at every spawn call
    /// below.
    /// </summary>
    public GameObject SPAWNgameObject;

    public ParticleSystem cloudOfSmoke;

    /// <summary>
    /// Needs a clip for every camera name passed to Play below, such as CameraLevel16Top,
    /// CameraFlip180 and CameraAroundTheWorld. Animation.Play returns false and plays nothing for a
    /// name it does not hold.
    /// </summary>
    public Animation CameraAnim;

    /// <summary>
    /// Each color defaults to red in code, so the cycle only shows different hues when the
    /// Inspector assigns them. GradientStart picks among these five beat by beat.
    /// </summary>
    public Color blueColor = Color.red;
    public Color greenColor = Color.red;
    public Color yellowColor = Color.red;
    public Color redColor = Color.red;
    public Color purpleColor = Color.red;

    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt yields 0 when the key was never saved. The value is only logged here
        // and not written back.
        Debug.Log(PlayerPrefs.GetInt("Level16Attempt"));

        // In multiplayer the board switch is skipped, and the player keeps the vehicle it already
        // has.
        if (!Multiplayer.isMultiplayer)
        {

            PLAYERgameObject.GetComponent<DashPlayer>().boardFunc();//Vehicle Change for leveL 16!

        }

        // StartCoroutine runs GradientStart at once up to its first yield, so the first blue color
        // and the first camera clip are already applied before the practice check below.
        StartCoroutine(GradientStart());

        // Every color change in GradientStart is skipped in practice, so this green stays for the
        // whole run. Outside practice the coroutine has already set blue by this point.
        if (DashPlayer.inPractice)
        {

            mainParticles.startColor = greenColor;

        }



    }

    /// <summary>
    /// Runs the level as one straight sequence of waits, with no loops and no branches other than
    /// the practice checks. The time of any step is therefore the sum of the waits above it: the
    /// first NormalVehicleSpawn comes after 0.1 + 1.7 + six 1.9 waits + 1.3 = 14.5 seconds of
    /// scaled time. Adding, removing or changing a wait shifts every later spawn and clip by the
    /// same amount.
    /// </summary>
    IEnumerator GradientStart()
    {



        // Every color assignment in this coroutine sits behind this same check, so practice runs
        // keep the color Start gave them.
        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = blueColor;

        }

        CameraAnim.Play("CameraLevel16Bottom");

        // NormalSpawn01 runs 0.1 seconds in, and the following 1.7-second wait puts the first full
        // beat at 1.8 seconds.
        yield return new WaitForSeconds(0.1f);

        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn01();


        yield return new WaitForSeconds(1.7f);

        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = yellowColor;

        }

        // Particle gravity is turned on here and cleared at the third NormalSpawn beat. It is set
        // again in the flappy section and cleared for the last time when the slow-motion part
        // starts.
        mainParticles.gravityModifier = 0.25f;


        // A standard beat: the camera alternates between the Top and Bottom clips, BackgroundAnim
        // plays its default clip, and both collide objects play their Lv16 clips. Playing a named
        // clip stops the other clips on that Animation's layer, so each camera move replaces the
        // previous one.
        CameraAnim.Play("CameraLevel16Top");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");


        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = blueColor;

        }


        CameraAnim.Play("CameraLevel16Bottom");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = redColor;

        }


        CameraAnim.Play("CameraLevel16Top");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = greenColor;

        }

        CameraAnim.Play("CameraLevel16Bottom");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = purpleColor;

        }


        CameraAnim.Play("CameraLevel16Top");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");


        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = yellowColor;

        }


        CameraAnim.Play("CameraLevel16Bottom");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = greenColor;

        }

        CameraAnim.Play("CameraLevel16Top");
        BackgroundAnim.Play();



        // This 1.3-second wait and the 0.6 after the vehicle spawn add up to one 1.9 beat, which
        // keeps the next beat on the grid. The same split appears later as 0.8 + 1.1 and 0.9 +
        // 1.0.
        yield return new WaitForSeconds(1.3f);


        // The script is grouped around the vehicle spawns. After this one come NormalSpawn and
        // SecretKeySpawn calls, after FlappyVehicleSpawn the FlappySpawn calls, after
        // SpaceshipVehicleSpawn the WaveSpawn calls, and after BoardVehicleSpawn the BoardSpawn01
        // call.
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalVehicleSpawn();



        yield return new WaitForSeconds(0.6f);

        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = yellowColor;

        }

        BackgroundAnim.Play();
        CameraAnim.Play("CameraLevel16Bottom");
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");


        // SecretKeySpawn shares this beat with the camera and collide clips, 15.1 seconds in (14.5
        // + 0.6).
        SPAWNgameObject.GetComponent<SpawnObjects>().SecretKeySpawn();

        yield return new WaitForSeconds(1.9f);


        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn02();

        BackgroundAnim.Play();


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = blueColor;

        }

        CameraAnim.Play("CameraLevel16Top");
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");


        yield return new WaitForSeconds(1.9f);


        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn03();


        BackgroundAnim.Play();
        mainParticles.gravityModifier = 0f;
        CameraAnim.Play("CameraLevel16Bottom");
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);


        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn02();



        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = blueColor;

        }

        CameraAnim.Play("CameraLevel16Top");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");


        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = redColor;

        }

        CameraAnim.Play("CameraLevel16Bottom");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");


        yield return new WaitForSeconds(1.9f);


        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn03();


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = greenColor;

        }

        CameraAnim.Play("CameraLevel16Top");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");


        yield return new WaitForSeconds(1.9f);


        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn02();


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = blueColor;

        }

        CameraAnim.Play("CameraLevel16Bottom");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = yellowColor;

        }

        CameraAnim.Play("CameraLevel16Top");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");


        // SpeedBoost02Spawn falls on the last standard beat, 0.8 seconds ahead of
        // FlappyVehicleSpawn.
        SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost02Spawn();


        yield return new WaitForSeconds(0.8f);






        SPAWNgameObject.GetComponent<SpawnObjects>().FlappyVehicleSpawn();



        yield return new WaitForSeconds(1.1f);

        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = purpleColor;

        }


        // From this beat the bottom collide object plays BottomCollideAnimLv1602 instead of
        // BottomCollideAnimLv16. It keeps doing so through the wave section, until the beat that
        // calls BoardVehicleSpawn switches it back. Each CameraFlip180 here and later is undone by
        // CameraFlip0 on the next beat.
        CameraAnim.Play("CameraFlip180");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");


        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();

        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = yellowColor;

        }

        CameraAnim.Play("CameraFlip0");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = blueColor;

        }

        CameraAnim.Play("CameraSwing");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn03();
        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = greenColor;

        }

        CameraAnim.Play("CameraSwing");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = blueColor;

        }

        CameraAnim.Play("CameraTiltUp1");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = yellowColor;

        }

        // Gravity comes back here for the rest of the flappy and wave sections and is cleared
        // again only at the slow-motion beat.
        mainParticles.gravityModifier = 0.25f;
        CameraAnim.Play("CameraTiltUp2");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
        yield return new WaitForSeconds(1.9f);
        // No color is set on this beat, so the yellow from the previous beat carries over.
        BackgroundAnim.Play();
        CameraAnim.Play("CameraTiltDown1");
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn03();
        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = purpleColor;

        }

        BackgroundAnim.Play();
        CameraAnim.Play("CameraTiltDown2");
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
        // The 0.9 and 1.0 waits around SpaceshipVehicleSpawn again sum to one 1.9 beat.
        yield return new WaitForSeconds(0.9f);


        SPAWNgameObject.GetComponent<SpawnObjects>().SpaceshipVehicleSpawn();


        yield return new WaitForSeconds(1.0f);

        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = blueColor;

        }


        CameraAnim.Play("CameraFlip180");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn01();
        // SecretDemonKeySpawn lands on the first wave beat, in the same frame as WaveSpawn01 and
        // the flip.
        SPAWNgameObject.GetComponent<SpawnObjects>().SecretDemonKeySpawn();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        yield return new WaitForSeconds(1.9f);


        CameraAnim.Play("CameraFlip0");
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn03();
        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = greenColor;

        }

        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = redColor;

        }

        CameraAnim.Play("CameraSwing");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn02();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = yellowColor;

        }

        CameraAnim.Play("CameraFlip180");
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn01();
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        yield return new WaitForSeconds(1.9f);



        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = blueColor;
        }

        CameraAnim.Play("CameraFlip0");
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn02();
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = redColor;

        }

        CameraAnim.Play("CameraLevel16Top");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn03();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        yield return new WaitForSeconds(1.9f);



        if (!DashPlayer.inPractice)
        {

            mainParticles.startColor = greenColor;

        }

        CameraAnim.Play("CameraSwing");
        SPAWNgameObject.GetComponent<SpawnObjects>().WaveSpawn01();
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv1602");
        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = blueColor;
        }

        CameraAnim.Play("CameraLevel16Top");
        // BoardVehicleSpawn shares its beat with the return to BottomCollideAnimLv16.
        // SpeedBoost01Spawn and BoardSpawn01 follow one beat later.
        SPAWNgameObject.GetComponent<SpawnObjects>().BoardVehicleSpawn();
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");
        yield return new WaitForSeconds(1.9f);


        SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost01Spawn();

        SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn01();


        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = yellowColor;
        }

        CameraAnim.Play("CameraSwing");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);



        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = purpleColor;
        }

        CameraAnim.Play("CameraLevel16Top");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);



        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = blueColor;
        }

        CameraAnim.Play("CameraFlip180");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);



        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = yellowColor;
        }

        CameraAnim.Play("CameraFlip0");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);



        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = greenColor;
        }

        CameraAnim.Play("CameraLevel16Bottom");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);



        CameraAnim.Play("CameraLevel16Top");

        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = purpleColor;
        }

        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = blueColor;
        }

        CameraAnim.Play("CameraLevel16Bottom");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");



        yield return new WaitForSeconds(1.9f);



        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = redColor;
        }

        CameraAnim.Play("CameraLevel16Top");
        BackgroundAnim.Play();
        topCollideAnim.Play("TopCollideAnimLv16");
        bottomCollideAnim.Play("BottomCollideAnimLv16");


        // The last vehicle spawn, one beat before the slow-motion section.
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalVehicleSpawn();


        yield return new WaitForSeconds(1.9f);


        // Time.timeScale is global, so every scaled timer runs at half speed, including the
        // WaitForSeconds below. The next 1.9-second wait therefore lasts 3.8 real seconds. The two
        // half-speed waits in this section together add 3.8 real seconds to the level's length.
        Time.timeScale = 0.5f;


        // The collide objects switch to their Out clips here, and neither is played again for the
        // rest of the script.
        topCollideAnim.Play("TopCollideAnimOut");
        bottomCollideAnim.Play("BottomCollideAnimOut");

        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = blueColor;
        }

        mainParticles.gravityModifier = 0f;
        CameraAnim.Play("CameraAroundTheWorld");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn02();

        yield return new WaitForSeconds(1.9f);


        // Normal speed returns after one scaled wait. The same half-speed, then full-speed pair
        // repeats once more below.
        Time.timeScale = 1f;

        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = redColor;
        }

        BackgroundAnim.Play();



        yield return new WaitForSeconds(1.9f);


        Time.timeScale = 0.5f;

        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = yellowColor;
        }

        CameraAnim.Play("CameraAroundTheWorld");
        BackgroundAnim.Play();
        SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn02();


        yield return new WaitForSeconds(1.9f);


        Time.timeScale = 1f;

        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = blueColor;
        }

        BackgroundAnim.Play();


        yield return new WaitForSeconds(1.9f);

        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = redColor;
        }

        BackgroundAnim.Play();
        // CameraAnimMain replaces the other camera clips for the last two beats.
        CameraAnim.Play("CameraAnimMain");
        yield return new WaitForSeconds(1.9f);


        if (!DashPlayer.inPractice)
        {
            mainParticles.startColor = blueColor;
        }

        BackgroundAnim.Play();
        CameraAnim.Play("CameraAnimMain");
        // EndLevelSpawn is the final call, and the coroutine ends with timeScale at 1 and gravity
        // at 0. Outside practice the last color set is blue.
        SPAWNgameObject.GetComponent<SpawnObjects>().EndLevelSpawn();




    }


}
