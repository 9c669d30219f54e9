/*
 * Runs one level as a fixed timeline from a single coroutine that Start launches. At each step the
 * coroutine plays named camera clips, plays or releases the top and bottom collide clips, switches
 * the Lens component on or off, and asks SPAWNgameObject to spawn the next group. It ends with
 * EndLevelSpawn after 86.8 seconds of summed waits. BackgroundAnim, the main and secondary
 * gradient calls with their fade clips, and the particle start colour all sit inside checks of
 * DashPlayer.inPractice. Practice runs therefore keep the camera, collide, lens and spawn timing
 * but skip those visuals. Every scene reference is a public field set in the Inspector.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MorePPEffects;

/// <summary>
/// Needs to sit on a GameObject that stays active for the whole level. No field is tested for null
/// before use, so an unassigned reference throws at the first step that uses it. An exception
/// inside a coroutine ends that coroutine, so every later step would then be skipped.
/// </summary>
public class Level20Script : MonoBehaviour {

	public static bool Level20Bool = false;

	/// <summary>
	/// Lens component from the MorePPEffects library. This class only flips its enabled flag,
	/// through LensON and LensOFF.
	/// </summary>
	public Lens lensGO;

	/// <summary>
	/// All five colours default to Color.red, so any colour left unassigned in the Inspector shows
	/// as red. Outside practice mode the coroutine writes one of them to mainParticles.startColor
	/// at most steps. In practice mode Start writes greenColor once.
	/// </summary>
	public Color blueColor = Color.red;
	public Color greenColor = Color.red;
	public Color yellowColor = Color.red;
	public Color redColor = Color.red;
	public Color purpleColor = Color.red;

	public SpriteRenderer topRenderer;
	public SpriteRenderer bottomRenderer;

	public Sprite greenGradientSprite;
	public Sprite pinkGradientSprite;

	/// <summary>
	/// Played with no clip name, so it plays its default clip. It is triggered on almost every
	/// step, but only outside practice mode.
	/// </summary>
	public Animation BackgroundAnim;

	/// <summary>
	/// Only its start colour is changed here. The start colour applies when a particle is emitted,
	/// so each new colour appears gradually as fresh particles replace older ones.
	/// </summary>
	public ParticleSystem mainParticles;

	/// <summary>
	/// Used only in Start, and only outside multiplayer. It must carry a DashPlayer component,
	/// because boardFunc is called directly on the GetComponent result.
	/// </summary>
	public GameObject PLAYERgameObject;


	/// <summary>
	/// The coroutine calls these two in pairs, main first and then secondary, just before it plays
	/// the fade clips on mainAnim and secondaryAnim in the same step.
	/// </summary>
	public MainGradientScript main;
	public MainGradientScript secondary;

	/// <summary>
	/// These must contain every fade clip named in the coroutine: FadeIn, FadeOut, FadeInSlow,
	/// FadeOutSlow and FadeOutQuickIn. Animation.Play with a missing clip name returns false and
	/// plays nothing, so a renamed clip fails without stopping the sequence.
	/// </summary>
	public Animation mainAnim;
	public Animation secondaryAnim;

	/// <summary>
	/// Usually played together with matching clip names. The exception is one step where only the
	/// top plays its CloseOut and the bottom keeps its earlier clip for a while.
	/// </summary>
	public Animation topCollideAnim;
	public Animation bottomCollideAnim;

	/// <summary>
	/// Every spawn in the level goes through this component. Each spawn fires at a fixed point in
	/// the coroutine, outside the practice checks.
	/// </summary>
	public SpawnObjects SPAWNgameObject;

	public ParticleSystem cloudOfSmoke;

	/// <summary>
	/// Animation.Play by name uses the default StopSameLayer mode, so a new camera clip stops
	/// whatever camera clip is still running on that layer. A camera move is therefore cut off when
	/// the next one starts.
	/// </summary>
	public Animation CameraAnim;



	/// <summary>
	/// The coroutine calls this at about 11.0 s and 54.1 s, timed from its start, and calls it
	/// regardless of practice mode.
	/// </summary>
	public void LensON()
	{
		lensGO.enabled = true;
	}

	/// <summary>
	/// Turns the lens off at about 21.5 s and 86.1 s. A disabled Behaviour gets no per-frame
	/// callbacks but keeps its field values, so a later LensON resumes with the same settings.
	/// </summary>
	public void LensOFF()
	{
		lensGO.enabled = false;
	}


	/// <summary>
	/// StartCoroutine runs GradientStart up to its first yield before it returns. The opening
	/// CameraMoveIn, plus BackgroundAnim outside practice, therefore happen before the practice
	/// colour below is set, all within this one call.
	/// </summary>
	void Start ()
	{
		// In multiplayer only the board call is skipped. The coroutine and the practice colour
		// still run.
		if (!Multiplayer.isMultiplayer)
		{
			PLAYERgameObject.GetComponent<DashPlayer>().boardFunc();
		}

		// The coroutine belongs to this MonoBehaviour. Deactivating or destroying its GameObject
		// stops it, while disabling only this component does not. Nothing in this class restarts
		// it, so a stopped sequence would not resume.
		StartCoroutine(GradientStart());

		// Every later colour write in the coroutine sits inside a !inPractice check. In practice
		// mode the particles therefore stay greenColor for the whole run, unless inPractice
		// changes partway through.
		if (DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}


	}

	/// <summary>
	/// Each step is a straight run of calls followed by WaitForSeconds. The times quoted in these
	/// comments are running sums of those waits. WaitForSeconds uses scaled time and resumes on the
	/// first frame after the interval, so real times run a little later and stretch with
	/// Time.timeScale. DashPlayer.inPractice is read again at every check, never cached.
	/// </summary>
	IEnumerator GradientStart ()
	{
		// Time 0 s. This part runs inside the StartCoroutine call made in Start.
		CameraAnim.Play("CameraMoveIn");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
		}

		yield return new WaitForSeconds (0.6f);

		CameraAnim.Play("CameraMoveOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
		}

		// At 0.6 s. Spawns sit outside the practice checks, so obstacles arrive on the same
		// schedule in both modes.
		SPAWNgameObject.BoardSpawn01();

		// Waits in this opening stretch are mostly 0.65 s. Changing any one wait shifts every
		// later cue by the same amount, including the lens switches and EndLevelSpawn.
		yield return new WaitForSeconds (0.65f);

		SPAWNgameObject.BoardSpawn02();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
		}

		// At 1.25 s the first tilt starts, in the same frame as BoardSpawn02.
		CameraAnim.Play("CameraTiltDown1");

		yield return new WaitForSeconds (0.65f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
		}

		yield return new WaitForSeconds (0.65f);

		CameraAnim.Play("CameraTiltDown2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			// Particle colours start to alternate here. Steps that also switch gradients and fades
			// use blueColor. The steps in between, which only play BackgroundAnim, use greenColor
			// or purpleColor.
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.65f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.65f);

		CameraAnim.Play("CameraTiltUp1");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.65f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = purpleColor;
		}

		// At 4.5 s. The 0.3 s and 0.35 s waits around the next spawn add up to one 0.65 s beat.
		// DoubleJumpSpawn therefore lands at 4.8 s without moving the 5.15 s camera cue off the
		// beat.
		SPAWNgameObject.SpeedBoost03Spawn();

		yield return new WaitForSeconds (0.3f);

		SPAWNgameObject.DoubleJumpSpawn();

		yield return new WaitForSeconds (0.35f);

		CameraAnim.Play("CameraTiltUp2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.65f);

		// At 5.8 s.
		SPAWNgameObject.BoardSpawn03();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.65f);

		CameraAnim.Play("CameraMoveIn");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.65f);

		CameraAnim.Play("CameraMoveOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		// At 7.8 s the spacing changes to 0.7 s.
		CameraAnim.Play("CameraRotate90Left");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		SPAWNgameObject.SpeedBoost01Spawn();

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.7f);

		// At 9.2 s both collide clips close in together, while the camera rotates back. They stay
		// closed until the CloseOut and Out pair at 11.0 s.
		topCollideAnim.Play("TopCollideAnimCloseIn");
		bottomCollideAnim.Play("BottomCollideAnim");
		CameraAnim.Play("CameraRotate90LeftBack");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			// Both layers use FadeOutSlow here, instead of the opposite FadeIn and FadeOut pair
			// used on nearby steps.
			mainAnim.Play("FadeOutSlow");
			secondaryAnim.Play("FadeOutSlow");
			mainParticles.startColor = blueColor;
		}

		SPAWNgameObject.SpeedBoost04Spawn();

		// 0.4 s plus 0.3 s puts FlappyVehicleSpawn at 9.6 s. The 1.1 s wait after the colour
		// change, the only wait of that length, brings the sequence to 11.0 s.
		yield return new WaitForSeconds (0.4f);

		SPAWNgameObject.FlappyVehicleSpawn();

		yield return new WaitForSeconds (0.3f);

		if(!DashPlayer.inPractice)
		{
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (1.1f);

		// At 11.0 s the collide release, the 180-degree camera flip and LensON all happen in the
		// same frame. The lens stays on for 10.5 s, until 21.5 s.
		topCollideAnim.Play("TopCollideAnimCloseOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");

		CameraAnim.Play("CameraFlip180");
		LensON();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			// From here the gradient pairs alternate between RedGradient with GreenGradient and
			// AllBlueGradient with WhiteGradient, in place of the 02 pair used so far.
			main.RedGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.7f);


		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.RedGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}



		// At 12.4 s CameraFlip0 follows the flip made 1.4 s earlier. The quick collide pulse that
		// starts here then repeats on nearly every beat until 20.8 s.
		CameraAnim.Play("CameraFlip0");

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");


		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.RedGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraRotateLeftQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.RedGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		// At 14.5 s, in the same step as a red-and-green gradient switch.
		SPAWNgameObject.SpeedBoost03SpawnAll();

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraRotateRightQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.RedGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		// 0.4 s plus 0.3 s keeps the 0.7 s beat, while FlappySpawn01 fires at 15.6 s.
		yield return new WaitForSeconds (0.4f);

		SPAWNgameObject.FlappySpawn01();

		yield return new WaitForSeconds (0.3f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);


		CameraAnim.Play("CameraRotateLeftQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.RedGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraRotateRightQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.RedGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		// At 18.0 s.
		CameraAnim.Play("CameraWubWub3");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);


		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.RedGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraRotateLeftQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.RedGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraMoveIn");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		// 0.3 s plus 0.4 s puts FlyingCarVehicleSpawn at 20.4 s and the next beat at 20.8 s.
		yield return new WaitForSeconds (0.3f);

		SPAWNgameObject.FlyingCarVehicleSpawn();

		yield return new WaitForSeconds (0.4f);

		CameraAnim.Play("CameraMoveOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.RedGradient();
			secondary.GreenGradient();
			// Both fade clips play FadeOut with redColor particles. The same combination comes
			// back at 41.5 s, 64.6 s and 75.05 s, each close to a vehicle or boost spawn.
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = redColor;
		}

		// The Out pair ends the pulsing that began at 12.4 s. No collide clip plays again until
		// 25.0 s.
		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");

		SPAWNgameObject.FlappySpawn02();

		yield return new WaitForSeconds (0.7f);

		// At 21.5 s the lens turns off in the same frame as the reverse around-the-world camera
		// clip.
		CameraAnim.Play("CameraAroundTheWorldReverse");
		LensOFF();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			// For this stretch main always gets WhiteGradient, while secondary alternates between
			// AllBlueGradient and GreenGradient. The fade directions and the purple and green
			// particle colours swap on each step.
			main.WhiteGradient();
			secondary.AllBlueGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		SPAWNgameObject.FlappySpawn03();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.AllBlueGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.AllBlueGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		// At 25.0 s collide pulses resume. They run on each beat through 35.2 s and close in at
		// 35.9 s.
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraWubWub3");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraWubWub");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.AllBlueGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		// 0.35 s plus 0.35 s keeps the 0.7 s beat, and SpaceshipVehicleSpawn fires at 26.05 s.
		yield return new WaitForSeconds (0.35f);

		SPAWNgameObject.SpaceshipVehicleSpawn();

		yield return new WaitForSeconds (0.35f);

		CameraAnim.Play("CameraWubWub2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = greenColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		// At 27.1 s, in the same frame as the around-the-world camera clip.
		SPAWNgameObject.WaveSpawn01();

		CameraAnim.Play("CameraAroundTheWorld");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.AllBlueGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = greenColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.AllBlueGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = greenColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.AllBlueGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = greenColor;
		}

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");


		// At 30.6 s. The 0.8 s wait after this is the only one of that length, so the next beat
		// falls at 31.4 s.
		CameraAnim.Play("CameraMoveIn");


		yield return new WaitForSeconds (0.8f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraMoveOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.WhiteGradient();
			secondary.GreenGradient();
			mainAnim.Play("FadeOut");
			// Both layers fade out, but the particles turn purpleColor rather than redColor.
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		SPAWNgameObject.FlappyTeleportSpawn();

		yield return new WaitForSeconds (0.7f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraAroundTheWorldHalf");

		SPAWNgameObject.FlappySpawn04();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			// Both layers play FadeOutQuickIn. The 1.0 s wait that follows, the only one of that
			// length, moves the next beat to 33.1 s.
			mainAnim.Play("FadeOutQuickIn");
			secondaryAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (1f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");


		CameraAnim.Play("CameraRotate90Right");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.7f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.7f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraRotate90RightToLeft");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);


		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		// At 35.9 s both collide clips close in. The top alone is released at 36.9 s. The bottom
		// is released only with the Out pair at 38.0 s, so for 1.1 s just the bottom clip holds.
		topCollideAnim.Play("TopCollideAnimCloseIn");
		bottomCollideAnim.Play("BottomCollideAnim");

		SPAWNgameObject.SpeedBoost02Spawn();

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = blueColor;
		}

		// BoardVehicleSpawn fires at 36.6 s. The 0.3 s and 0.4 s waits then split the beat around
		// the top-only release.
		SPAWNgameObject.BoardVehicleSpawn();

		yield return new WaitForSeconds (0.3f);

		topCollideAnim.Play("TopCollideAnimCloseOut");

		yield return new WaitForSeconds (0.4f);

		SPAWNgameObject.BoardSpawn04();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.7f);

		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = blueColor;
		}

		CameraAnim.Play("CameraRotate90LeftBack");

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraZoom1");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}

		yield return new WaitForSeconds (0.7f);

		// At 40.8 s.
		CameraAnim.Play("CameraLevel17SwitchQuick");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = redColor;
		}

		// 0.6 s plus 0.1 s equals one 0.7 s beat, so SpeedBoost04Spawn fires at 42.1 s. The pair
		// after it, 0.5 s plus 0.2 s, puts NormalVehicleSpawn at 42.7 s and the next beat at 42.9
		// s.
		yield return new WaitForSeconds (0.6f);

		SPAWNgameObject.SpeedBoost04Spawn();

		yield return new WaitForSeconds (0.1f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.5f);

		SPAWNgameObject.NormalVehicleSpawn();

		yield return new WaitForSeconds (0.2f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = redColor;
		}

		CameraAnim.Play("CameraMoveIn");

		yield return new WaitForSeconds (0.7f);

		// At 43.6 s. Until 53.4 s the camera moves in and out and then rotates quickly, while the
		// fade clips alternate between the two layers.
		SPAWNgameObject.NormalSpawn01();

		CameraAnim.Play("CameraWubWub3");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeOutQuickIn");
			secondaryAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);


		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			// Secondary fades in slowly while main fades out. The next step reverses this, and the
			// pair keeps swapping every 0.7 s with purple and blue particles.
			secondaryAnim.Play("FadeInSlow");
			mainAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraMoveIn");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeInSlow");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraMoveOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			secondaryAnim.Play("FadeInSlow");
			mainAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraMoveIn");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeInSlow");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraMoveOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			secondaryAnim.Play("FadeInSlow");
			mainAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraRotateRightQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeInSlow");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);

		SPAWNgameObject.NormalSpawn02();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			secondaryAnim.Play("FadeInSlow");
			mainAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraRotateLeftQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeInSlow");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);


		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			secondaryAnim.Play("FadeInSlow");
			mainAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraRotateRightQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeInSlow");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);


		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			secondaryAnim.Play("FadeInSlow");
			mainAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraRotateLeftQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			mainAnim.Play("FadeInSlow");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.7f);


		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			secondaryAnim.Play("FadeInSlow");
			mainAnim.Play("FadeOut");
			mainParticles.startColor = purpleColor;
		}

		yield return new WaitForSeconds (0.7f);
		
		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient();
			secondary.WhiteGradient();
			// At 53.4 s both layers play FadeOutSlow, in the same frame as BoardVehicleSpawn.
			mainAnim.Play("FadeOutSlow");
			secondaryAnim.Play("FadeOutSlow");
			mainParticles.startColor = blueColor;
		}
		
		SPAWNgameObject.BoardVehicleSpawn();

		yield return new WaitForSeconds (0.7f);

		// At 54.1 s the lens comes back on. It stays on until 86.1 s, which is everything except
		// the final 0.7 s wait.
		LensON();
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraAroundTheWorldReverse");



		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = purpleColor;
		}
		
		yield return new WaitForSeconds (0.4f);

		// 0.4 s plus 0.3 s keeps the 0.7 s beat, and BoardSpawn05 fires at 54.5 s.
		SPAWNgameObject.BoardSpawn05();

		yield return new WaitForSeconds (0.3f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			// From here GreenGradient with YellowGradient is reapplied every other beat, and the
			// fade direction flips each time. The beats in between only play BackgroundAnim and
			// set greenColor.
			main.GreenGradient();
			secondary.YellowGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");


		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.GreenGradient();
			secondary.YellowGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		// At 57.6 s the Out pair ends the pulses that ran from 54.1 s.
		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");

		CameraAnim.Play("CameraAroundTheWorld");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.GreenGradient();
			secondary.YellowGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.GreenGradient();
			secondary.YellowGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = blueColor;
		}
		// 0.3 s plus 0.4 s puts DoubleJumpSpawn at 59.3 s. It is the second DoubleJumpSpawn in the
		// sequence, after the one at 4.8 s.
		yield return new WaitForSeconds (0.3f);

		SPAWNgameObject.DoubleJumpSpawn();

		yield return new WaitForSeconds (0.4f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		SPAWNgameObject.BoardSpawn06();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.GreenGradient();
			secondary.YellowGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraRotateRightQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.GreenGradient();
			secondary.YellowGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeIn");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraRotateLeftQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.GreenGradient();
			secondary.YellowGradient();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		CameraAnim.Play("CameraMoveIn");


		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.7f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.GreenGradient();
			secondary.YellowGradient();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = redColor;
		}

		// At 64.6 s, in the same frame as the red both-fade-out step and the half around-the-world
		// camera clip.
		SPAWNgameObject.SpaceshipVehicleSpawn();

		CameraAnim.Play("CameraAroundTheWorldHalf");
		
		yield return new WaitForSeconds (0.7f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraWubWub3");

		SPAWNgameObject.WaveSpawn02();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}
		
		// From 65.3 s the beat returns to 0.65 s. Eighteen waits of 0.65 s bring the sequence to
		// 77.0 s.
		yield return new WaitForSeconds (0.65f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");


		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.65f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.65f);
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.65f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraTiltUpQuick");
		
		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.65f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		yield return new WaitForSeconds (0.65f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraTiltUpQuick2");
		
		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.65f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}

		// At 69.85 s.
		SPAWNgameObject.FlyingCarVehicleSpawn();
		
		yield return new WaitForSeconds (0.65f);
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraTiltUpQuick");
		
		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.65f);

		// At 71.15 s.
		SPAWNgameObject.FlappySpawn05();

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.65f);
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraTiltUpQuick2");
		
		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.65f);
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraWubWub2");
		
		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.65f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		// At 73.1 s the camera flips, and CameraFlip0 brings it back at 75.05 s. This repeats the
		// flip pairing used at 11.0 s and 12.4 s.
		CameraAnim.Play("CameraFlip180");
		
		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.65f);
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (0.65f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeIn");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.65f);

		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");

		CameraAnim.Play("CameraFlip0");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AllBlueGradient02();
			secondary.GreenAquaGradient02();
			mainAnim.Play("FadeOut");
			secondaryAnim.Play("FadeOut");
			mainParticles.startColor = redColor;
		}

		// At 75.05 s, in the same frame as the red both-fade-out step.
		SPAWNgameObject.NormalVehicleSpawn();

		yield return new WaitForSeconds (0.65f);

		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");

		CameraAnim.Play("CameraAroundTheWorldHalf");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			// From here only main is changed, switching between GreenGradient and AquaGradient
			// with FadeOutQuickIn. Secondary keeps the state left by its last FadeOut at 75.05 s.
			main.GreenGradient();
			mainAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (0.65f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AquaGradient();
			mainAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = purpleColor;
		}
		
		yield return new WaitForSeconds (0.65f);

		SPAWNgameObject.NormalSpawn01();
		CameraAnim.Play("CameraRotateRightQuick2");

		if(!DashPlayer.inPractice)
		{
		BackgroundAnim.Play();
		main.GreenGradient();
		mainAnim.Play("FadeOutQuickIn");
		mainParticles.startColor = greenColor;
		}
		
		// The beat doubles to 1.3 s, which is 2 × 0.65 s, for the last seven waits. These cover
		// 77.0 s to 86.1 s.
		yield return new WaitForSeconds (1.3f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AquaGradient();
			mainAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = purpleColor;
		}
		
		yield return new WaitForSeconds (1.3f);

		CameraAnim.Play("CameraRotateLeftQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.GreenGradient();
			mainAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (1.3f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AquaGradient();
			mainAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = purpleColor;
		}
		
		yield return new WaitForSeconds (1.3f);

		CameraAnim.Play("CameraRotateRightQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.GreenGradient();
			mainAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (1.3f);

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AquaGradient();
			mainAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = purpleColor;
		}
		
		yield return new WaitForSeconds (1.3f);

		CameraAnim.Play("CameraRotateLeftQuick2");

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.GreenGradient();
			mainAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (1.3f);

		// At 86.1 s the lens turns off for the last time, in the same frame as the final camera
		// clip.
		LensOFF();

		if(!DashPlayer.inPractice)
		{
			BackgroundAnim.Play();
			main.AquaGradient();
			mainAnim.Play("FadeOutQuickIn");
			mainParticles.startColor = purpleColor;
		}

		CameraAnim.Play("CameraWubWub3");

		yield return new WaitForSeconds (0.7f);

		// At 86.8 s. GetComponent returns the first SpawnObjects on the GameObject of
		// SPAWNgameObject, which is that same component unless several are attached. The coroutine
		// ends after this call, and nothing in this class starts it again.
		SPAWNgameObject.GetComponent<SpawnObjects>().EndLevelSpawn();

	}

}
