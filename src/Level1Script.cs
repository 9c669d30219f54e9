/*
 * Drives the first level as one fixed timeline. Start optionally sets up the player, then launches
 * GradientStart, a coroutine that waits set intervals. At each beat it plays background, camera
 * and overlay animations, recolours the main particle system, switches the gradient on the MAIN
 * object and calls the SpawnLv1 component on the SPAWN object. Calls to BoardPower and
 * FlappyPower, along with changes to particle gravity, split the timeline into four phases. In
 * practice mode (static DashPlayer.inPractice), Start fixes the particles to green and every
 * colour and gradient change in the coroutine is skipped. Animations, spawns and gravity changes
 * still run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using uCPf;

/// <summary>
/// Holds Inspector references to the scene objects the timeline drives. None are checked for null,
/// so an unassigned reference throws when the coroutine first uses it. Because an exception ends a
/// Unity coroutine, the rest of the timeline stops at that point.
/// </summary>
public class Level1Script : MonoBehaviour
{

  // Animation
		public Animation BackgroundAnim; 

		/// <summary>
		/// Besides its colour, the timeline rewrites this system's gravityModifier: 0.25 in the
		/// opening set, 0 in the two board sets and -0.5 in the flappy set. The particles therefore
		/// fall, drift or rise depending on the phase.
		/// </summary>
		public ParticleSystem mainParticles; // Particle

		//Player
		public GameObject PLAYERgameObject; // Player

		// MAIN
		public GameObject MAINgameObject;

		public Animation mainAnim; // The only animation that will be used throughout the majority of levels

	   // SECONDARY
		// Unused Anim for now
		public GameObject SECONDARYgameObject;
		
		public Animation secondaryAnim;
        

        // COLLIDE
		public Animation topCollideAnim;

		/// <summary>
		/// Used only during the flappy phase, together with topCollideAnim. The two usually get the
		/// same kind of clip, but on a few beats near the end of that phase they differ or only
		/// this one plays.
		/// </summary>
		public Animation bottomCollideAnim;
		// SPAWN
		public GameObject SPAWNgameObject;

		
		// VIBRATION
		public Animation holdAnim;

	    // VIBRATION
		public Animation tapAnim;

	   // CAMERA
		public Animation CameraAnim;

       // Level Bool
		public static bool Level1Bool = false;

	   // COLORS OVER TIME
		public Color blueColor = Color.red;
		/// <summary>
		/// Every colour field defaults to Color.red. Unless values set on the component in the
		/// Inspector replace these defaults, each particle colour change in the timeline sets the
		/// same red.
		/// </summary>
		public Color greenColor = Color.red;
		public Color yellowColor = Color.red;
		public Color redColor = Color.red;
		public Color purpleColor = Color.red;
		public Color whiteColor = Color.red;
		public Color blackColor = Color.red;

   /// <summary>
   /// Unity calls this once for the component, so the whole timeline below runs once per instance
   /// of this script.
   /// </summary>
   private void Start()
    {
      // In multiplayer the DashPlayer on the player object is left untouched; normalFunc is called
      // only when Multiplayer.isMultiplayer is false.
      if (!Multiplayer.isMultiplayer) { 
       PLAYERgameObject.GetComponent<DashPlayer>().normalFunc();
      }
      // StartCoroutine runs GradientStart synchronously up to its first yield. The first
      // BackgroundAnim.Play and the 0.25 particle gravity therefore take effect before the
      // practice check below.
      StartCoroutine(GradientStart());

      // In a practice run this green is the only particle colour ever set, because every
      // startColor assignment inside GradientStart is guarded by !DashPlayer.inPractice.
      if (DashPlayer.inPractice)
      {
        mainParticles.startColor = greenColor;
      }
    }

    

    /// <summary>
    /// Each WaitForSeconds is scaled by Time.timeScale, so a time scale of 0 freezes the timeline.
    /// Beat times add up: the first BoardPower falls at 22.3 seconds (2.8 + 1 + 2 + 1 + 2 + 1 + 0.5
    /// + 1.5 + 3 + 1.5 + 1.5 + 1.5 + 3). FlappyPower follows at 46.3, the second BoardPower at 70.3
    /// and EndLevelSpawn at 85.3. Changing any wait shifts every later beat, and the coroutine
    /// stops if this object is disabled or destroyed.
    /// </summary>
    IEnumerator GradientStart()
    {
      BackgroundAnim.Play();
      // Positive gravity holds only for the opening set. The second set resets it to 0 and the
      // flappy set makes it negative.
      mainParticles.gravityModifier = 0.25f;
      
      // First Set
      yield return new WaitForSeconds(2.8f);
      // Each beat follows the same pattern. After the wait, the particles are recoloured and the
      // gradient switched (outside practice only), the camera and background animations play, and
      // a spawn is requested. Spawn calls are never guarded, so practice runs meet the same
      // obstacles at the same times.
      if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = purpleColor;
      }
      BackgroundAnim.Play();
      // Animation.Play with a name plays that clip on the camera's Animation component and by
      // default stops other clips in the same layer. CameraZoom1 is the camera clip this timeline
      // uses most.
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
        // MainGradientScript is looked up again on every beat. If the MAIN object lacks that
        // component, GetComponent returns null and the call throws, which ends the coroutine.
        MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      mainAnim.Play("FadeInSlow");
      // SpawnLv1 is likewise fetched anew on each call, so SPAWNgameObject must carry that
      // component for the whole run.
      SPAWNgameObject.GetComponent<SpawnLv1>().spike2Spawn();
     
      yield return new WaitForSeconds(1f);
      // holdAnim plays one second after each of the first three spawns (at 3.8, 6.8 and 9.8
      // seconds) and never again. tapAnim takes its place in the board and flappy sets.
      holdAnim.Play(); 
      
      yield return new WaitForSeconds(2f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = greenColor;
      }
     CameraAnim.Play("CameraZoom1");
     if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
      }
      BackgroundAnim.Play();
      SPAWNgameObject.GetComponent<SpawnLv1>().spikeSpawn();
     
      yield return new WaitForSeconds(1f);
      holdAnim.Play(); 
     
      yield return new WaitForSeconds(2f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
     CameraAnim.Play("CameraZoom1");
     if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      BackgroundAnim.Play();
      SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn();
      yield return new WaitForSeconds(1f);
      holdAnim.Play(); 
     
      // This is the only half-second wait in the level. From here on, beats are mostly 1.5 seconds
      // apart, apart from the 3-second waits after the first spikeDropSpawn and after the last
      // bolderSpawn of this set.
      yield return new WaitForSeconds(0.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = purpleColor;
      }
      CameraAnim.Play("CameraAnimMain");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      BackgroundAnim.Play();
      SPAWNgameObject.GetComponent<SpawnLv1>().spikeSpawn();

      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      CameraAnim.Play("CameraMoveIn");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
      }
      mainAnim.Play("FadeInSlow");
      BackgroundAnim.Play();
     
      SPAWNgameObject.GetComponent<SpawnLv1>().spikeDropSpawn();

      yield return new WaitForSeconds(3f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      CameraAnim.Play("CameraMoveOut");
      
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      mainAnim.Play("FadeInSlow");
      BackgroundAnim.Play();

     
      SPAWNgameObject.GetComponent<SpawnLv1>().spikeSpawn();

       yield return new WaitForSeconds(1.5f);
        if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
      }
      BackgroundAnim.Play();
      SPAWNgameObject.GetComponent<SpawnLv1>().spike2Spawn();

      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      CameraAnim.Play("CameraAnimMain");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      BackgroundAnim.Play();
      
      SPAWNgameObject.GetComponent<SpawnLv1>().spikeDropSpawn();

      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = greenColor;
      }
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
      }
      BackgroundAnim.Play();
      SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn();
      yield return new WaitForSeconds(3f);
      if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = whiteColor;
      }
      // BoardPower ends the first set at 22.3 seconds. This beat switches no gradient, and the
      // FadeOutSlow below pairs with the FadeInSlow that opens the next set 1.5 seconds later.
      SPAWNgameObject.GetComponent<SpawnLv1>().BoardPower();
      CameraAnim.Play("CameraMoveIn");
      mainAnim.Play("FadeOutSlow");
      BackgroundAnim.Play();

      // Second Set

      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blackColor;
      }
      // The second set starts at 23.8 seconds: particle gravity goes to 0 and tapAnim plays. The
      // same opening (gravity 0, tapAnim, CameraMoveOut, black particles) returns at 71.8 seconds
      // after the flappy set.
      mainParticles.gravityModifier = 0;
      tapAnim.Play();
      CameraAnim.Play("CameraMoveOut");
      mainAnim.Play("FadeInSlow");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      BackgroundAnim.Play();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = whiteColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraAnimMain");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      // This beat plays FadeIn instead of FadeInSlow. The only other use of FadeIn is the final
      // beat before EndLevelSpawn.
      mainAnim.Play("FadeIn");
      SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = greenColor;
      }
      BackgroundAnim.Play();
      // CameraRotateLeft and CameraRotateRight always come on consecutive beats. The pair appears
      // twice in this set and once in the flappy set.
      CameraAnim.Play("CameraRotateLeft");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraRotateRight");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
       SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = purpleColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = greenColor;
      }
      BackgroundAnim.Play();
       if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      CameraAnim.Play("CameraAnimMain");
       // boardCube1Spawn and boardCube2Spawn are each called once, both in this set. The closing
       // board set uses only the two spike spawns.
       SPAWNgameObject.GetComponent<SpawnLv1>().boardCube1Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraTiltUp1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      mainAnim.Play("FadeInSlow");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraTiltUp2");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
       SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraTiltDown1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().boardCube2Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = purpleColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraTiltDown2");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      mainAnim.Play("FadeInSlow");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraAnimMain");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
      }
       mainAnim.Play("FadeInSlow");
       SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = purpleColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
       SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraRotateLeft");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
       SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = greenColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraRotateRight");
      if (!DashPlayer.inPractice)
      {
       // AquaGradient first appears here. It is called three times in all: on this beat, late in
       // the flappy set and once in the closing board set.
       MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
      }
       SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = whiteColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraMoveIn");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
      }
      mainAnim.Play("FadeOutSlow");
      // FlappyPower closes the second set at 46.3 seconds. Together with CameraMoveIn and
      // FadeOutSlow it mirrors the BoardPower beat that ended the first set.
      SPAWNgameObject.GetComponent<SpawnLv1>().FlappyPower();

      // Flappy Level

      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      mainAnim.Play("FadeInSlow");
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blackColor;
      }
      // The flappy set begins at 47.8 seconds with a negative gravity modifier. The top and bottom
      // collide animations start here and play on nearly every following beat until their Out
      // clips at 70.3 seconds.
      mainParticles.gravityModifier = -0.5f;
      BackgroundAnim.Play();
      tapAnim.Play();
      CameraAnim.Play("CameraMoveOut");
      // Only on this first flappy beat do both play their full clips. From the next beat they
      // switch to the QuickInOut variants.
      topCollideAnim.Play("TopCollideAnim");
      bottomCollideAnim.Play("BottomCollideAnim");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = whiteColor;
      }
      CameraAnim.Play("CameraAnimMain");
      BackgroundAnim.Play();
      // This beat only plays animations. The first flappy spawn comes one beat later, at 50.8
      // seconds.
      topCollideAnim.Play("TopCollideAnimQuickInOut");
      bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraAnimMain");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
      }
      mainAnim.Play("FadeInSlow");
      SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn2();
      topCollideAnim.Play("TopCollideAnimQuickInOut");
      bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = purpleColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn1();
      topCollideAnim.Play("TopCollideAnimQuickInOut");
      bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = greenColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn2();
      topCollideAnim.Play("TopCollideAnimQuickInOut");
      bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraRotateLeft");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
      }
       // SecretDemonKeySpawn is called only once in the whole level, on the same beat as
       // FlappySpawn3, at 55.3 seconds.
       SPAWNgameObject.GetComponent<SpawnLv1>().SecretDemonKeySpawn();
       SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn3();
       topCollideAnim.Play("TopCollideAnimQuickInOut");
       bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraRotateRight");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      mainAnim.Play("FadeInSlow");
       SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn4();
       topCollideAnim.Play("TopCollideAnimQuickInOut");
       bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = greenColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn2();
      topCollideAnim.Play("TopCollideAnimQuickInOut");
      bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn3();
      topCollideAnim.Play("TopCollideAnimQuickInOut");
      bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = greenColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraTiltDown1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      topCollideAnim.Play("TopCollideAnimQuickInOut");
      bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraTiltDown2");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
      }
       SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn4();
       topCollideAnim.Play("TopCollideAnimQuickInOut");
       bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraTiltUp1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      mainAnim.Play("FadeInSlow");
       SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn6();
       topCollideAnim.Play("TopCollideAnimQuickInOut");
       bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = purpleColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraTiltUp2");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn7();
      // On this beat the top plays TopCollideAnimOut while the bottom keeps QuickInOut. The next
      // beat plays only the bottom animation, and the beat after that brings the top back with the
      // full TopCollideAnim clip.
      topCollideAnim.Play("TopCollideAnimOut");
      bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn1();
      bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = greenColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraAnimMain");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn2();
      topCollideAnim.Play("TopCollideAnim");
      bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = whiteColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraMoveIn");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      mainAnim.Play("FadeOutSlow");
      // The second BoardPower, at 70.3 seconds, ends the flappy set, and both collide animations
      // get their Out clips on this beat.
      SPAWNgameObject.GetComponent<SpawnLv1>().BoardPower();
      topCollideAnim.Play("TopCollideAnimOut");
      bottomCollideAnim.Play("BottomCollideAnimOut");
      
      
    




      yield return new WaitForSeconds(1.5f);
       mainAnim.Play("FadeInSlow");
        if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blackColor;
      }
      // The closing board set runs from 71.8 seconds with gravity back at 0 and tapAnim playing
      // again. Its spawns come only from boardSpike1Spawn and boardSpike2Spawn.
      mainParticles.gravityModifier = 0;
      BackgroundAnim.Play();
      tapAnim.Play();
      CameraAnim.Play("CameraMoveOut");
      SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = whiteColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
       SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraTiltUp1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
      }
      // This beat, at 77.8 seconds, has no spawn, like the beat at 82.3 seconds, so the closing
      // obstacle run has two gaps.
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = purpleColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraTiltUp2");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
       SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = blueColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
      }
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = redColor;
      }
      BackgroundAnim.Play();
      CameraAnim.Play("CameraZoom1");
      if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
      }
       SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = purpleColor;
      }
      BackgroundAnim.Play();
       if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
      yield return new WaitForSeconds(1.5f);
       if (!DashPlayer.inPractice)
      {
        mainParticles.startColor = whiteColor;
      }
      BackgroundAnim.Play();
       if (!DashPlayer.inPractice)
      {
       MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
      }
      mainAnim.Play("FadeIn");
      CameraAnim.Play("CameraAnimMain");
       // EndLevelSpawn is the coroutine's last call, at 85.3 seconds. After it GradientStart
       // returns, and nothing in this class starts it again.
       SPAWNgameObject.GetComponent<SpawnLv1>().EndLevelSpawn();
     
    }


}
