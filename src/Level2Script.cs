/*
 * Runs one level as a fixed, timed script. Start calls boardFunc on the player's DashPlayer
 * outside multiplayer, then launches the GradientStart coroutine. Each step of that coroutine
 * waits a set time, then sets the particle start colour, plays camera, background and fade
 * animations, switches the gradient on the main object's MainGradientScript, and calls spawn or
 * power methods on SpawnLv1. Practice mode skips the colour and gradient changes but keeps every
 * spawn. Phases are marked by particle gravity changes, a brief drop of Time.timeScale to 0.5, and
 * collide animations during the FlappyPower stretch.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// All behaviour runs from Start through the single GradientStart coroutine, so this object must
/// stay active for the whole level or the later steps never run.
/// </summary>
public class Level2Script : MonoBehaviour
{
	public static bool Level2Bool = false;

	public Grayscale grayscaleGO;

	public Animation BackgroundAnim;
	public ParticleSystem mainParticles;

	/// <summary>
	/// Needs a DashPlayer component, but only outside multiplayer, where Start calls its boardFunc
	/// once.
	/// </summary>
	public GameObject PLAYERgameObject;

	/// <summary>
	/// Must carry a MainGradientScript. Each gradient switch looks it up with GetComponent at that
	/// moment, so a missing component throws a NullReferenceException at that step of the sequence,
	/// not at load.
	/// </summary>
	public GameObject MAINgameObject;
	/// <summary>
	/// Needs clips named FadeIn, FadeInSlow and FadeOutSlow, because Play is called with those
	/// names.
	/// </summary>
	public Animation mainAnim;

	public GameObject SECONDARYgameObject;
	public Animation secondaryAnim;
	/// <summary>
	/// Both collide animations are driven only in the flappy section, by QuickInOut pulses and then
	/// the Out clips.
	/// </summary>
	public Animation topCollideAnim;
	public Animation bottomCollideAnim;

	/// <summary>
	/// Must carry SpawnLv1. Like the gradient calls, each spawn and power call fetches the
	/// component again at its step.
	/// </summary>
	public GameObject SPAWNgameObject;

	/// <summary>
	/// holdAnim plays once, when the hold phase starts after normalPower. tapAnim plays at the very
	/// start and again when FlappyPower mode begins.
	/// </summary>
	public Animation holdAnim;
	public Animation tapAnim;

	/// <summary>
	/// Needs every clip name the sequence passes in: CameraZoom1, CameraTiltDown1/2,
	/// CameraTiltUp1/2, CameraRotateLeft/Right, CameraMoveIn/Out and CameraAnimMain.
	/// </summary>
	public Animation CameraAnim;

	/// <summary>
	/// Every colour defaults to Color.red, so the real palette comes from inspector values. Any
	/// slot left unset shows as red particles.
	/// </summary>
	public Color blueColor = Color.red;
	public Color greenColor = Color.red;
	public Color yellowColor = Color.red;
	public Color redColor = Color.red;
	public Color purpleColor = Color.red;
	public Color whiteColor = Color.red;
	public Color blackColor = Color.red;

	/// <summary>
	/// Sets up the player board when not in multiplayer, starts the timed sequence, and applies the
	/// practice particle colour.
	/// </summary>
	void Start()
	{
		if (!Multiplayer.isMultiplayer)
		{
			PLAYERgameObject.GetComponent<DashPlayer>().boardFunc();
		}
		// StartCoroutine runs GradientStart up to its first wait before it returns. The opening
		// background, tap and fade animations have therefore already begun when the practice check
		// below runs.
		StartCoroutine(GradientStart());
		// In practice mode the particles turn green here once. Nearly every later colour change is
		// skipped by the same flag, so they stay green for the whole level.
		if (DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
	}

	/// <summary>
	/// A single linear sequence with no loops or branches except the practice checks. The waits add
	/// up to 97.65 scaled seconds before EndLevelSpawn; the one half-speed wait makes it run about
	/// 1.8 s longer in real time.
	/// </summary>
	IEnumerator GradientStart()
	{
		BackgroundAnim.Play();
		// Gravity marks the phases: 0 here, 0.25 from the hold phase, -0.5 in the flappy phase,
		// and 0.25 again after the second normalPower.
		mainParticles.gravityModifier = 0;
		tapAnim.Play();
		mainAnim.Play("FadeIn");
		yield return new WaitForSeconds(3.6f);
		BackgroundAnim.Play();
		// Only colour and gradient changes are guarded by inPractice. Camera, background, fade and
		// spawn calls always run, so obstacles arrive at the same times in practice.
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = purpleColor;
		}
		CameraAnim.Play("CameraZoom1");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		}
		// Spawning is set just after the camera and gradient changes within the same frame, so
		// each obstacle appears together with its visual cue.
		SPAWNgameObject.GetComponent<SpawnLv1>().boardCube1Spawn();
		yield return new WaitForSeconds(1.9f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
		CameraAnim.Play("CameraZoom1");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		}
		mainAnim.Play("FadeInSlow");
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
		yield return new WaitForSeconds(1.9f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = blueColor;
		}
		CameraAnim.Play("CameraTiltDown1");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		}
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
		yield return new WaitForSeconds(3.7f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = purpleColor;
		}
		CameraAnim.Play("CameraTiltDown2");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1>().boardCube2Spawn();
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
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = blueColor;
		}
		CameraAnim.Play("CameraTiltUp1");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		}
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1>().boardCube3Spawn();
		yield return new WaitForSeconds(1.85f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = purpleColor;
		}
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		}
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.85f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		CameraAnim.Play("CameraTiltUp2");
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike1Spawn();
		yield return new WaitForSeconds(1.9f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = redColor;
		}
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		}
		mainAnim.Play("FadeInSlow");
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1>().boardSpike2Spawn();
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = blueColor;
		}
		CameraAnim.Play("CameraZoom1");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		}
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1>().boardCube2Spawn();
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = blackColor;
		}
		mainAnim.Play("FadeOutSlow");
		BackgroundAnim.Play();
		// Half speed also stretches the next WaitForSeconds, because it counts scaled time. Its
		// 1.8 s therefore lasts about 3.6 real seconds, and timeScale returns to 1 only after it
		// ends.
		Time.timeScale = 0.5f;
		// normalPower is called while time is slowed, so the switch happens during the slow-motion
		// stretch rather than after it.
		SPAWNgameObject.GetComponent<SpawnLv1>().normalPower();
		CameraAnim.Play("CameraMoveIn");
		yield return new WaitForSeconds(1.8f);
		// With normal speed back, the hold phase begins: particles fall gently at 0.25 gravity and
		// holdAnim plays.
		mainParticles.gravityModifier = 0.25f;
		holdAnim.Play();
		Time.timeScale = 1;
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		}
		CameraAnim.Play("CameraMoveOut");
		BackgroundAnim.Play();
		yield return new WaitForSeconds(2.1f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		SPAWNgameObject.GetComponent<SpawnLv1>().spikeSpawn();
		CameraAnim.Play("CameraAnimMain");
		BackgroundAnim.Play();
		yield return new WaitForSeconds(2.1f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = blueColor;
		}
		SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn();
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		}
		mainAnim.Play("FadeOutSlow");
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.3f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		CameraAnim.Play("CameraRotateLeft");
		BackgroundAnim.Play();
		yield return new WaitForSeconds(2.2f);
		// This colour is set without the practice check, unlike the steps around it. In practice
		// mode it matches the green already set in Start, so nothing visible changes.
		mainParticles.startColor = greenColor;
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		mainAnim.Play("FadeInSlow");
		SPAWNgameObject.GetComponent<SpawnLv1>().spikeDropSpawn();
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.9f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		}
		mainAnim.Play("FadeIn");
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn();
		yield return new WaitForSeconds(1.8f);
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
		yield return new WaitForSeconds(2f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		CameraAnim.Play("CameraZoom1");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		}
		mainAnim.Play("FadeInSlow");
		SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn();
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
		CameraAnim.Play("CameraAnimMain");
		SPAWNgameObject.GetComponent<SpawnLv1>().spike2Spawn();
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		}
		BackgroundAnim.Play();
		yield return new WaitForSeconds(2f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		mainAnim.Play("FadeInSlow");
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1>().spike2Spawn();
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
		CameraAnim.Play("CameraRotateLeft");
		BackgroundAnim.Play();
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		}
		yield return new WaitForSeconds(2f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		CameraAnim.Play("CameraRotateRight");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		mainAnim.Play("FadeInSlow");
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1>().spikeDropSpawn();
		yield return new WaitForSeconds(1.7f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = purpleColor;
		}
		CameraAnim.Play("CameraZoom1");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		}
		mainAnim.Play("FadeInSlow");
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		mainAnim.Play("FadeInSlow");
		CameraAnim.Play("CameraMoveIn");
		SPAWNgameObject.GetComponent<SpawnLv1>().spikeDropSpawn();
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.9f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
		CameraAnim.Play("CameraMoveOut");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		}
		mainAnim.Play("FadeInSlow");
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.9f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		}
		mainAnim.Play("FadeOutSlow");
		// FlappyPower is switched on one step before the flappy obstacles start, giving a 1.85 s
		// lead before FlappySpawn1.
		SPAWNgameObject.GetComponent<SpawnLv1>().FlappyPower();
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.85f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = blackColor;
		}
		// Negative gravity makes the particles drift upward for the flappy section, until it is
		// reset to 0.25 after normalPower.
		mainParticles.gravityModifier = -0.5f;
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		tapAnim.Play();
		CameraAnim.Play("CameraRotateRight");
		SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn1();
		BackgroundAnim.Play();
		// On most flappy steps the top and bottom collide animations pulse together. The Out clips
		// close them at the FlappySpawn7 step and again after the last FlappySpawn4.
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		// Some flappy steps only move the camera and background and spawn nothing, which leaves
		// gaps between obstacle waves.
		yield return new WaitForSeconds(1.95f);
		CameraAnim.Play("CameraTiltUp1");
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.85f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		CameraAnim.Play("CameraTiltUp2");
		SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn3();
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.8f);
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		CameraAnim.Play("CameraAnimMain");
		BackgroundAnim.Play();
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = blackColor;
		}
		yield return new WaitForSeconds(2f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		// The Out clips here are followed later by QuickInOut pulses again, so the collide
		// animations come back for the second half of the flappy section.
		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");
		SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn7();
		BackgroundAnim.Play();
		CameraAnim.Play("CameraZoom1");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		}
		mainAnim.Play("FadeIn");
		BackgroundAnim.Play();
		// This 3.7 s wait matches the one early in the level and is among the longest gaps,
		// following the FlappySpawn7 wave.
		yield return new WaitForSeconds(3.7f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = redColor;
		}
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		CameraAnim.Play("CameraAnimMain");
		SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn3();
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		CameraAnim.Play("CameraAnimMain");
		SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn2();
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		}
		BackgroundAnim.Play();
		yield return new WaitForSeconds(2f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = purpleColor;
		}
		CameraAnim.Play("CameraZoom1");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		}
		BackgroundAnim.Play();
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = blueColor;
		}
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		}
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.9f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = redColor;
		}
		CameraAnim.Play("CameraAnimMain");
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		mainAnim.Play("FadeInSlow");
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.9f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		CameraAnim.Play("CameraRotateLeft");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		}
		SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn4();
		// The key is spawned in the same frame as FlappySpawn4, so both appear together.
		SPAWNgameObject.GetComponent<SpawnLv1>().SecretDemonKeySpawn();
		BackgroundAnim.Play();
		yield return new WaitForSeconds(1.9f);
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
		SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn1();
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
		BackgroundAnim.Play();
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		yield return new WaitForSeconds(1.8f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = blueColor;
		}
		BackgroundAnim.Play();
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		CameraAnim.Play("CameraMoveIn");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		}
		mainAnim.Play("FadeInSlow");
		SPAWNgameObject.GetComponent<SpawnLv1>().FlappySpawn4();
		yield return new WaitForSeconds(2.4f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");
		CameraAnim.Play("CameraMoveOut");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		// normalPower ends the flappy section. Particle gravity returns to 0.25 on the next step.
		SPAWNgameObject.GetComponent<SpawnLv1>().normalPower();
		BackgroundAnim.Play();
		// RedGradient is called right after BlueGradient in the same frame, without a wait between
		// them.
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		}
		yield return new WaitForSeconds(1.2f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = blueColor;
		}
		mainParticles.gravityModifier = 0.25f;
		CameraAnim.Play("CameraTiltUp1");
		if (!DashPlayer.inPractice)
		{
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		}
		BackgroundAnim.Play();
		yield return new WaitForSeconds(2f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		// The closing stretch alternates bolderSpawn2 and bolderSpawn every 2 seconds, four spawns
		// in all, before the end.
		SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn2();
		BackgroundAnim.Play();
		yield return new WaitForSeconds(2f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
		SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn();
		CameraAnim.Play("CameraTiltUp2");
		BackgroundAnim.Play();
		yield return new WaitForSeconds(2f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn2();
		BackgroundAnim.Play();
		yield return new WaitForSeconds(2f);
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = purpleColor;
		}
		SPAWNgameObject.GetComponent<SpawnLv1>().bolderSpawn();
		BackgroundAnim.Play();
		yield return new WaitForSeconds(2f);
		BackgroundAnim.Play();
		if (!DashPlayer.inPractice)
		{
			mainParticles.startColor = whiteColor;
		}
		// Final step: after EndLevelSpawn and the camera reset, the coroutine returns and this
		// script does nothing more.
		SPAWNgameObject.GetComponent<SpawnLv1>().EndLevelSpawn();
		CameraAnim.Play("CameraAnimMain");
	}

}
