/*
 * Runs level 12 as one timed script. Start does the player setup and launches GradientStart, and
 * that coroutine then steps through a fixed list of beats separated by WaitForSeconds pauses. At
 * each beat it plays named clips on the camera, fade, background and top/bottom collider Animation
 * components. It asks SpawnObjects to place obstacles, vehicles, speed boosts, keys and finally
 * the level end, and it recolors the backdrop gradient and the particles. Every gradient and
 * particle-color change in the coroutine is wrapped in a DashPlayer.inPractice == false check, so
 * practice runs keep the look set up in Start. The closing stretch activates a boss whose two arms
 * and speech bubble are driven in step with spawns from two SpawnObjects sources.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// All references are public fields filled in the Inspector, and none is null-checked. A reference
/// left empty throws when its beat is reached, and the exception ends the coroutine, so every beat
/// after it is lost.
/// </summary>
public class Level12Script : MonoBehaviour {

    public static bool Level12Bool = false;

    /// <summary>
    /// Boss arm whose ArmSpawnScript.changeSprite is called only in the boss section. It usually
    /// fires in the same beat as a spawn from SPAWNgameObject2.
    /// </summary>
    public GameObject leftArm;

    /// <summary>
    /// Boss arm paired with the main spawn source. Its changeSprite calls usually sit in the same
    /// beat as a SPAWNgameObject spawn.
    /// </summary>
    public GameObject rightArm;

    /// <summary>
    /// Second SpawnObjects source, used only from the boss section on and only for NormalSpawn05
    /// and BoardSpawn05. This lets the left side spawn independently of SPAWNgameObject.
    /// </summary>
    public GameObject SPAWNgameObject2;

    public Animation speechAnim;

    /// <summary>
    /// Boss dialogue text. Each line is cleared with string.Empty or replaced by a later one,
    /// except the final "GG!", which is left showing when the coroutine ends.
    /// </summary>
    public Text speechBubble;

    public Animation LeftArmAnim;
    public Animation RightArmAnim;

    /// <summary>
    /// Plays ScaleInBeginning right after BossGO is activated, and ScaleInBeginning2 at the very
    /// end of the level.
    /// </summary>
    public Animation BossAnim;
    /// <summary>
    /// Activated with SetActive(true) when the boss section begins.
    /// </summary>
    public GameObject BossGO;

    /// <summary>
    /// Always played with no clip name, so each call plays this component's default clip. Nearly
    /// every beat calls it to keep the background pulsing with the camera changes.
    /// </summary>
    public Animation BackgroundAnim;
    
    /// <summary>
    /// The particles' startColor and gravityModifier are rewritten throughout the level. The
    /// gravity changes are not practice-guarded; the color changes are.
    /// </summary>
    public ParticleSystem mainParticles;
    
	/// <summary>
	/// These seven colors all default to red in code, so until they are set in the Inspector every
	/// particle color change shows the same red. They feed only mainParticles.startColor.
	/// </summary>
	public Color blueColor = Color.red;
	public Color greenColor = Color.red;
	public Color yellowColor = Color.red;
	public Color redColor = Color.red;
	public Color purpleColor = Color.red;
	public Color whiteColor = Color.red;
	public Color blackColor = Color.red;
	
	/// <summary>
	/// Must carry a DashPlayer component; it is only touched in single-player.
	/// </summary>
	public GameObject PLAYERgameObject;
	
	/// <summary>
	/// Must carry a MainGradientScript, whose named gradient methods recolor the backdrop. Every
	/// one of those calls is skipped in practice mode.
	/// </summary>
	public GameObject MAINgameObject;

	/// <summary>
	/// Full-screen fade. A fade clip, mostly FadeOutQuickIn, is played at almost every beat so each
	/// scene change is masked by a flash.
	/// </summary>
	public Animation mainAnim;

	public GameObject SECONDARYgameObject;

	public Animation secondaryAnim;
	
	/// <summary>
	/// The top and bottom colliders are driven as a pair, and almost every beat plays matching
	/// clips on both. Clip names with CloseIn, CloseOut, QuickInOut and CloseInOutSlow select how
	/// the pair moves at that beat.
	/// </summary>
	public Animation topCollideAnim;
	public Animation bottomCollideAnim;
	
	/// <summary>
	/// Main spawn source. Every SpawnObjects call in this level goes through this object except the
	/// NormalSpawn05 and BoardSpawn05 calls made through SPAWNgameObject2.
	/// </summary>
	public GameObject SPAWNgameObject;
	
	public ParticleSystem cloudOfSmoke;
	
	/// <summary>
	/// Camera motion clips. Each Rotate90Left/Right clip is followed later by its matching Back
	/// clip, and each CameraFlip180 by CameraFlip0, before the next rotate or flip starts.
	/// Reordering beats without keeping those pairs leaves the view turned.
	/// </summary>
	public Animation CameraAnim;
	
	
	// Use this for initialization
	void Start () {
		
		// boardFunc on the player's DashPlayer is called only when Multiplayer.isMultiplayer is
		// false; multiplayer runs skip it.
		if (Multiplayer.isMultiplayer == false) {
			PLAYERgameObject.GetComponent<DashPlayer> ().boardFunc ();
		}
		
		// StartCoroutine runs GradientStart synchronously up to its first yield. The first fade
		// and camera tilt are therefore already playing before the practice check below runs.
		StartCoroutine(GradientStart());
		
		// In practice mode this is the only particle color ever set, because every later
		// startColor write checks inPractice == false. The particles stay greenColor for the whole
		// practice run, while gravity changes still apply.
		if (DashPlayer.inPractice == true) {
			mainParticles.startColor = greenColor;
		}
	}
	
	/// <summary>
	/// Whole-level timeline as one coroutine: each yield is a pause, and everything between two
	/// yields happens in the same frame. Beat times are cumulative, so lengthening or shortening
	/// any wait shifts every later beat, spawn and boss line by that amount. Nothing restarts or
	/// loops it.
	/// </summary>
	IEnumerator GradientStart() {
	
		// Opening beat: fade in and tilt the camera before anything spawns.
		mainAnim.Play ("FadeOutQuickIn");
		CameraAnim.Play ("CameraTiltUp2");
		
		// WaitForSeconds counts scaled time, so a Time.timeScale of zero freezes the whole level
		// script as well as the gameplay.
		yield return new WaitForSeconds (0.4f);
		
		// The particle gravity is reset here for the board opening. Across the level it is
		// switched at each vehicle change: -0.5 after a flappy vehicle, 0 after a normal vehicle
		// and 0.5 after a board vehicle.
		mainParticles.gravityModifier = 0f;
		
		// First obstacles arrive 0.4 s in, once the opening fade has started.
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn01 ();
		
		CameraAnim.Play ("CameraWubWub2");
		
		mainAnim.Play ("FadeOutQuickIn");
		
		// Skipped in practice mode, which is why practice runs keep one backdrop throughout.
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
	
		// The first CloseInOutSlow pair; the colliders close in and back out slowly in this beat.
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		// Beats add up: 0.4 s for the opening, plus this 1.4 s, puts the next beat about 1.8 s
		// after start. A further 2.2 s makes 4.0 s and 2.1 s makes 6.1 s.
		yield return new WaitForSeconds (1.4f);
		
		CameraAnim.Play ("CameraZoom1");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = greenColor;
		}
		
		yield return new WaitForSeconds (2.2f);
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = redColor;
		}
		
		CameraAnim.Play ("CameraMoveInOut");
		mainAnim.Play ("FadeOutQuickIn");

		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().PurpleGradient ();
		}
		
		BackgroundAnim.Play ();
		
		yield return new WaitForSeconds (2.1f);
		
		// First camera rotation of the level; it is undone by CameraRotate90LeftBack two beats
		// later.
		CameraAnim.Play ("CameraRotate90Left");
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().RedGradient ();
		}
		
		BackgroundAnim.Play ();
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		// This wait and the next one total 1.2 s. Each WaitForSeconds resumes on a frame boundary,
		// though, so two separate waits can run up to a frame longer than a single 1.2 s wait.
		yield return new WaitForSeconds (0.5f);
		
		yield return new WaitForSeconds (0.7f);
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = blueColor;
		}
		
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}

		mainAnim.Play ("FadeOutQuickIn");
		
		CameraAnim.Play ("CameraZoom1");
		
		yield return new WaitForSeconds (1.2f);
		
		CameraAnim.Play ("CameraRotate90LeftBack");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().PurpleGradient ();
		}
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = purpleColor;
		}
		
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		yield return new WaitForSeconds (1.9f);
		
		CameraAnim.Play ("CameraTiltDown1");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		// FadeOutSlow marks a slower transition into the vehicle change below.
		mainAnim.Play ("FadeOutSlow");
		
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = whiteColor;
		}
		
		// Switches the player into the flappy section. The matching particle gravity change
		// follows one second later, after the next wait.
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappyVehicleSpawn ();
		
		yield return new WaitForSeconds (1f);
		
		// A negative gravity modifier reverses gravity on the particles, so they rise during the
		// flappy stretch. They keep rising until the normal vehicle resets the modifier to 0.
		mainParticles.gravityModifier = -0.5f;
		
		CameraAnim.Play ("CameraWubWub3");
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = blueColor;
		}
		mainAnim.Play ("FadeIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		// First flappy obstacle set, placed in the same beat as the colliders start closing.
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappySpawn01 ();
		
		yield return new WaitForSeconds (0.5f);
		
		yield return new WaitForSeconds (0.9f);
		
		CameraAnim.Play ("CameraZoom1");
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = greenColor;
		}
		
		BackgroundAnim.Play ();
		
		// Two spawns in one beat: a flappy obstacle set and a teleport spawn are placed together.
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappySpawn01 ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappyTeleportSpawn ();
		
		yield return new WaitForSeconds (1.4f);
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappySpawn01 ();
		
		yield return new WaitForSeconds (0.5f);
		
		CameraAnim.Play ("CameraMoveInOut");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = redColor;
		}
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().RedGradient ();
		}
		
		BackgroundAnim.Play ();
		
		yield return new WaitForSeconds (1.2f);
		
		// A speed boost placed in the middle of the flappy section.
		SPAWNgameObject.GetComponent <SpawnObjects> ().SpeedBoost03Spawn ();
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = whiteColor;
		}
		CameraAnim.Play ("CameraRotate90Left");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		// CloseIn on the top and the plain BottomCollideAnim on the bottom. A following beat
		// answers this with CloseOut and QuickInOut.
		topCollideAnim.Play ("TopCollideAnimCloseIn");
		bottomCollideAnim.Play ("BottomCollideAnim");
		
		yield return new WaitForSeconds (1.5f);
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappySpawn02 ();
		// The secret key spawns in the same frame as FlappySpawn02, so both appear together.
		SPAWNgameObject.GetComponent <SpawnObjects> ().SecretKeySpawn ();
		CameraAnim.Play ("CameraRotate90LeftBack");
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = greenColor;
		}
		
		topCollideAnim.Play ("TopCollideAnimCloseOut");
		bottomCollideAnim.Play ("BottomCollideAnimQuickInOut");
		
		BackgroundAnim.Play ();
		
		yield return new WaitForSeconds (1.2f);
		
		CameraAnim.Play ("CameraRotate90Right");
		mainAnim.Play ("FadeOutQuickIn");
		topCollideAnim.Play ("TopCollideAnimCloseIn");
		bottomCollideAnim.Play ("BottomCollideAnim");
		BackgroundAnim.Play ();
		
		yield return new WaitForSeconds (1.1f);
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappySpawn03 ();
		yield return new WaitForSeconds (0.4f);
		CameraAnim.Play ("CameraRotate90RightBack");
		mainAnim.Play ("FadeOutSlow");

		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = blueColor;
		}
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		topCollideAnim.Play ("TopCollideAnimCloseOut");
		bottomCollideAnim.Play ("BottomCollideAnimQuickInOut");
		
		yield return new WaitForSeconds (1.4f);
		
		// Back to the normal vehicle. Its first obstacles come in the same beat, and particle
		// gravity returns to 0 after the next 0.8 s wait.
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalVehicleSpawn ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn01 ();
		
		yield return new WaitForSeconds (.8f);
		
		// Neutral particle gravity for the normal-vehicle stretch.
		mainParticles.gravityModifier = 0f;
		
		CameraAnim.Play ("CameraWubWub3");
		mainAnim.Play ("FadeIn");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = redColor;
		}
		
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn02 ();
		
		yield return new WaitForSeconds (0.5f);
		
		yield return new WaitForSeconds (1.1f);
		
		CameraAnim.Play ("CameraWubWub");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = greenColor;
		}
		
		BackgroundAnim.Play ();
		
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			// GreenGradient is first used here. Earlier beats cycle Blue, Aqua, Purple and Red.
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}

		yield return new WaitForSeconds (1.2f);
		CameraAnim.Play ("CameraMoveInOut");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().RedGradient ();
		}
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (1.5f);
		
		CameraAnim.Play ("CameraRotate90Right");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().PurpleGradient ();
		}
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = greenColor;
		}
		
		topCollideAnim.Play ("TopCollideAnimCloseIn");
		bottomCollideAnim.Play ("BottomCollideAnim");
		
		yield return new WaitForSeconds (1.3f);
		
		CameraAnim.Play ("CameraRotate90RightBack");
		topCollideAnim.Play ("TopCollideAnimOut");
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().PurpleGradient ();
		}
		
		BackgroundAnim.Play ();
		
		topCollideAnim.Play ("TopCollideAnimCloseOut");
		bottomCollideAnim.Play ("BottomCollideAnimQuickInOut");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = purpleColor;
		}
		
		yield return new WaitForSeconds (1.5f);
		
		mainAnim.Play ("FadeOutQuickIn");
		CameraAnim.Play ("CameraRotate90Left");
		topCollideAnim.Play ("TopCollideAnimCloseIn");
		bottomCollideAnim.Play ("BottomCollideAnim");
		BackgroundAnim.Play ();
		
		yield return new WaitForSeconds (1.5f);
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn04 ();
		
		CameraAnim.Play ("CameraRotate90LeftBack");
		mainAnim.Play ("FadeOutSlow");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = greenColor;
		}
		
		topCollideAnim.Play ("TopCollideAnimCloseOut");
		bottomCollideAnim.Play ("BottomCollideAnimQuickInOut");
		BackgroundAnim.Play ();
		
		yield return new WaitForSeconds (2f);
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn03 ();
		CameraAnim.Play ("CameraWubWub3");
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = blueColor;
		}
		
		mainAnim.Play ("FadeIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().RedGradient ();
		}
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		// Second kind of speed boost, spawned in the beat where the colliders start their slow
		// close.
		SPAWNgameObject.GetComponent <SpawnObjects> ().SpeedBoost02Spawn ();
		
		yield return new WaitForSeconds (0.5f);
			
		CameraAnim.Play ("CameraWubWub");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = redColor;
		}
		
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}

		yield return new WaitForSeconds (1.5f);
		
		CameraAnim.Play ("CameraWubWub2");
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn04 ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}
		
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = yellowColor;
		}
		
		yield return new WaitForSeconds (1.2f);
		
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = greenColor;
		}

		CameraAnim.Play ("CameraMoveInOut");

		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}
		
		mainAnim.Play ("FadeOutQuickIn");
		
		// Second flappy stretch. Particle gravity flips to -0.5 after the following 1.3 s wait.
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappyVehicleSpawn ();
		
		yield return new WaitForSeconds (1.3f);
		
		mainParticles.gravityModifier = -0.5f;
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = blueColor;
		}
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappySpawn04 ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().RedGradient ();
		}
		
		// Upside-down camera, undone by CameraFlip0 at the next beat. This stretch alternates 180
		// and 0 flips with flappy spawns.
		CameraAnim.Play ("CameraFlip180");
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		yield return new WaitForSeconds (0.5f);
		
		yield return new WaitForSeconds (.8f);
		
		CameraAnim.Play ("CameraFlip0");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = purpleColor;
		}
		
		BackgroundAnim.Play ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappySpawn05 ();
		
		yield return new WaitForSeconds (1.4f);
		
		CameraAnim.Play ("CameraFlip180");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = redColor;
		}

		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().RedGradient ();
		}
		
		BackgroundAnim.Play ();
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappySpawn04 ();
		
		yield return new WaitForSeconds (1.9f);
		
		CameraAnim.Play ("CameraFlip0");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = whiteColor;
		}
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappySpawn05 ();
		
		yield return new WaitForSeconds (0.5f);
		
		yield return new WaitForSeconds (1.6f);
		
		BackgroundAnim.Play ();
		CameraAnim.Play ("CameraMoveInOut");
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().FlappySpawn04 ();
		// The demon key spawns in the same frame as FlappySpawn04.
		SPAWNgameObject.GetComponent <SpawnObjects> ().SecretDemonKeySpawn ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = redColor;
		}
		
		yield return new WaitForSeconds (0.7f);
		
		// The board vehicle appears 0.7 s after the demon-key beat, and particle gravity becomes
		// 0.5 after another 0.6 s.
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardVehicleSpawn ();
		
		yield return new WaitForSeconds (0.6f);
		
		// A positive modifier lets gravity pull the particles down during the board stretch.
		mainParticles.gravityModifier = 0.5f;
		
		CameraAnim.Play ("CameraZoom1");
		BackgroundAnim.Play ();
		
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().WhiteGradient ();
		}
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn02 ();
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = blueColor;
		}
		
		yield return new WaitForSeconds (1.3f);
		// From here several beats repeat CameraZoom1 with a short wait between each, one zoom per
		// beat.
		CameraAnim.Play ("CameraZoom1");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		yield return new WaitForSeconds (0.7f);
		yield return new WaitForSeconds (0.7f);
		BackgroundAnim.Play ();
		CameraAnim.Play ("CameraZoom1");
		
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}
		
		yield return new WaitForSeconds (0.6f);
		yield return new WaitForSeconds (0.7f);
		
		CameraAnim.Play ("CameraZoom1");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = redColor;
		}
		
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}
		
		// First use of SpeedBoost01Spawn, shortly before the boss section.
		SPAWNgameObject.GetComponent <SpawnObjects> ().SpeedBoost01Spawn ();
		yield return new WaitForSeconds (1.3f);
		
		CameraAnim.Play ("CameraZoom1");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().RedGradient ();
		}
		
		yield return new WaitForSeconds (0.4f);
		topCollideAnim.Play ("TopCollideAnimCloseIn");
		bottomCollideAnim.Play ("BottomCollideAnim");
		CameraAnim.Play ("CameraZoom1");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = greenColor;
		}
		
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		BackgroundAnim.Play ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().SpeedBoost03Spawn ();
		
		yield return new WaitForSeconds (1f);
		yield return new WaitForSeconds (1.3f);
		
		CameraAnim.Play ("CameraZoom1");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().PurpleGradient ();
		}
		
		yield return new WaitForSeconds (1.6f);
		
		CameraAnim.Play ("CameraZoom1");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = redColor;
		}
		
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().PurpleGradient ();
		}
		
		yield return new WaitForSeconds (.7f);
		
		// The last vehicle change before the boss. Particle gravity returns to 0 after 0.6 s.
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalVehicleSpawn ();
		
		yield return new WaitForSeconds (0.6f);
		
		mainParticles.gravityModifier = 0f;
		
		CameraAnim.Play ("CameraAroundTheWorldReverse");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeInOut");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		// The boss becomes visible here and scales in. From now on the arms and speech bubble run
		// alongside the spawns.
		BossGO.SetActive (true);
		BossAnim.Play ("ScaleInBeginning");
		
		yield return new WaitForSeconds (1.7f);
		
		mainAnim.Play ("FadeOutQuickIn");
		
		yield return new WaitForSeconds (1.6f);
		
		// The first taunt is shown 3.3 s after the boss appears (1.7 s + 1.6 s). It is cleared
		// after another 2.7 s.
		speechBubble.text = "1V1\nME NOOB!";
		
		CameraAnim.Play ("CameraWubWub3");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = purpleColor;
		}
		
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}
		
		BackgroundAnim.Play ();
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		// Right-arm sprite change together with a NormalSpawn05 from SPAWNgameObject. The same
		// arm-plus-spawn pattern repeats through the boss section.
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		yield return new WaitForSeconds (1.7f);
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		yield return new WaitForSeconds (1f);
		
		speechBubble.text = string.Empty;
		
		CameraAnim.Play ("CameraWubWub3");
		BackgroundAnim.Play ();
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		// The left arm first acts here, paired with SPAWNgameObject2 so its spawns come from the
		// second source.
		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject2.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		yield return new WaitForSeconds (2.3f);
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = redColor;
		}
		
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}
		
		CameraAnim.Play ("CameraMoveInOut");
		mainAnim.Play ("FadeOutQuickIn");
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		speechBubble.text = "U\nMAD?!";
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		yield return new WaitForSeconds (2.7f);
		
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().PurpleGradient ();
		}
		
		CameraAnim.Play ("CameraWubWub3");
		mainAnim.Play ("FadeOutQuickIn");
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		speechBubble.text = string.Empty;
		
		// Both arms act in one frame, each with its own spawn source.
		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject2.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		yield return new WaitForSeconds (2.6f);

		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject2.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		BackgroundAnim.Play ();
		CameraAnim.Play ("CameraWubWub3");
		mainAnim.Play ("FadeOutQuickIn");
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		yield return new WaitForSeconds (2.7f);
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = blueColor;
		}
		
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}
		
		CameraAnim.Play ("CameraWubWub3");
		mainAnim.Play ("FadeOutQuickIn");
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		yield return new WaitForSeconds (2.7f);
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		BackgroundAnim.Play ();
		CameraAnim.Play ("CameraRotate90Left");
		mainAnim.Play ("FadeOutQuickIn");
		
		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject2.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		yield return new WaitForSeconds (1.3f);
		
		speechBubble.text = "Hmm ...";
		
		// The vehicle switches to the board mid-fight. Particle gravity becomes 0.5 after the
		// following 2.6 s wait, as the board obstacles begin.
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardVehicleSpawn ();
		
		CameraAnim.Play ("CameraRotate90LeftBack");
		mainAnim.Play ("FadeOutQuickIn");
		
		BackgroundAnim.Play ();
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}
	
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().NormalSpawn05 ();
		
		yield return new WaitForSeconds (2.6f);
		
		mainParticles.gravityModifier = 0.5f;
		
		// From here the boss spawns use BoardSpawn05 on both sources instead of NormalSpawn05,
		// matching the board vehicle.
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		CameraAnim.Play ("CameraWubWub3");
		mainAnim.Play ("FadeOutQuickIn");
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = purpleColor;
		}
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().RedGradient ();
		}
		
		BackgroundAnim.Play ();
		
		speechBubble.text = string.Empty;
		
		yield return new WaitForSeconds (0.6f);
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		
		yield return new WaitForSeconds (0.7f);
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		
		yield return new WaitForSeconds (1.4f);
		
		// Both sources spawn the same board set in one frame, one for each side.
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		SPAWNgameObject2.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		
		CameraAnim.Play ("CameraWubWub3");
		mainAnim.Play ("FadeOutQuickIn");
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().PurpleGradient ();
		}
		
		// Both arms change sprite in this beat without a spawn of their own; the spawns for this
		// beat came just before.
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		BackgroundAnim.Play ();
		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		yield return new WaitForSeconds (1f);
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		
		yield return new WaitForSeconds (1.5f);
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		speechBubble.text = "U \nWUT M8?";
		BackgroundAnim.Play ();
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		CameraAnim.Play ("CameraWubWub3");
		mainAnim.Play ("FadeOutQuickIn");
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().PurpleGradient ();
		}
		
		yield return new WaitForSeconds (1.5f);
		
		SPAWNgameObject2.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		BackgroundAnim.Play ();
		CameraAnim.Play ("CameraRotate90Right");
		mainAnim.Play ("FadeOutQuickIn");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().BlueGradient ();
		}
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = blueColor;
		}
		
		speechBubble.text = string.Empty;

		yield return new WaitForSeconds (1f);
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		
		yield return new WaitForSeconds (0.7f);
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		BackgroundAnim.Play ();
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}

		CameraAnim.Play ("CameraRotate90RightBack");
		mainAnim.Play ("FadeOutQuickIn");
		
		// The shortest-lived line: it is cleared after the 1.3 s wait.
		speechBubble.text = "GRR..";
		
		yield return new WaitForSeconds (1.3f);
		
		speechBubble.text = string.Empty;
		
		SPAWNgameObject2.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		// The last flip of the fight, undone by CameraFlip0 three beats later.
		CameraAnim.Play ("CameraFlip180");
		mainAnim.Play ("FadeOutQuickIn");
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		BackgroundAnim.Play ();
		
		if(DashPlayer.inPractice == false) {
			mainParticles.startColor = greenColor;
		}
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().AquaGradient ();
		}
		
		yield return new WaitForSeconds (1f);
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		
		yield return new WaitForSeconds (0.7f);
		
		SPAWNgameObject2.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		mainAnim.Play ("FadeOutQuickIn");
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}
		
		BackgroundAnim.Play ();

		yield return new WaitForSeconds (1.4f);
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		
		yield return new WaitForSeconds (1.3f);
		
		SPAWNgameObject2.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		CameraAnim.Play ("CameraFlip0");
		mainAnim.Play ("FadeOutQuickIn");
		
		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().PurpleGradient ();
		}
		
		BackgroundAnim.Play ();
		
		// This line is not cleared; "GG!" replaces it later.
		speechBubble.text = "TOO \nMLG 4 ME";
		
		yield return new WaitForSeconds (1f);
		
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		
		yield return new WaitForSeconds (0.8f);
		
		SPAWNgameObject2.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		CameraAnim.Play ("CameraWubWub3");
		mainAnim.Play ("FadeOutQuickIn");
		
		topCollideAnim.Play ("TopCollideAnimCloseInOutSlow");
		bottomCollideAnim.Play ("BottomCollideAnimCloseInOutSlow");

		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}
		
		BackgroundAnim.Play ();
		
		yield return new WaitForSeconds (1.5f);
		
		SPAWNgameObject.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		rightArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		yield return new WaitForSeconds (1.5f);
		
		SPAWNgameObject2.GetComponent <SpawnObjects> ().BoardSpawn05 ();
		leftArm.GetComponent <ArmSpawnScript> ().changeSprite ();
		
		CameraAnim.Play ("CameraWubWub2");
		mainAnim.Play ("FadeOutQuickIn");
		
		// The colliders' closing clips. BottomCollideAnimOut is played only in this beat.
		topCollideAnim.Play ("TopCollideAnimOut");
		bottomCollideAnim.Play ("BottomCollideAnimOut");
		
		if(DashPlayer.inPractice == false) {
			MAINgameObject.GetComponent <MainGradientScript> ().GreenGradient ();
		}
		
		BackgroundAnim.Play ();
		
		// Final line, left on screen.
		speechBubble.text = "GG!";
		
		yield return new WaitForSeconds (1.5f);
		
		
		// Boss exit animation, played 1.5 s after "GG!".
		BossAnim.Play ("ScaleInBeginning2");
		
		// Last spawn of the level: the end marker that SpawnObjects places. After the camera clip
		// below the coroutine simply returns, so anything after the level end is left to the
		// spawned end object.
		SPAWNgameObject.GetComponent <SpawnObjects> ().EndLevelSpawn ();
		
		CameraAnim.Play ("CameraWubWub");
		
	}

	
	
}
