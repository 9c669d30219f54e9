/*
 * Runs one level as a fixed, timed script. Start calls boardFunc on the player's DashPlayer when
 * the game is not in multiplayer, then starts the GradientStart coroutine, which works through a
 * hard-coded list of WaitForSeconds pauses. After each pause it plays camera, background, fade and
 * top/bottom collider clips, asks the SpawnObjects component on SPAWNgameObject to spawn the next
 * group, and, unless DashPlayer.inPractice is set, changes the particle color and calls a
 * MainGradientScript gradient method. Particle gravity is switched between 0.5, -0.5 and 0 shortly
 * after each vehicle spawn. The timeline runs once: its waits add up to 106.9 seconds, and it ends
 * with EndLevelSpawn.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Every clip name passed to Animation.Play below is looked up by string at runtime. If a clip is
/// renamed in its asset and this string is not updated, that call plays nothing and the rest of the
/// step still runs.
/// </summary>
public class Level11Script : MonoBehaviour
{

	public static bool Level11Bool = false;
	
	/// <summary>
	/// Scene references assigned in the Inspector. None of them is checked for null. A missing
	/// reference throws NullReferenceException the first time GradientStart uses it. An exception
	/// inside a coroutine ends that coroutine, so every later beat of the level is skipped.
	/// </summary>
	public Animation BackgroundAnim;
	public ParticleSystem mainParticles;
	public GameObject PLAYERgameObject;
	/// <summary>
	/// This object must carry a MainGradientScript. GetComponent fetches it again at every gradient
	/// change instead of caching it, so the component has to stay on this object for the whole run.
	/// </summary>
	public GameObject MAINgameObject;
	
	public Animation mainAnim;
	
	public GameObject SECONDARYgameObject;
	public Animation secondaryAnim;
	
	public Animation topCollideAnim;
	public Animation bottomCollideAnim;
	
	/// <summary>
	/// This object must carry a SpawnObjects component, which is looked up again at each spawn
	/// call. Each SpawnObjects method named below is called on it at a fixed point in the timeline.
	/// </summary>
	public GameObject SPAWNgameObject;
	
	public ParticleSystem cloudOfSmoke;
	public Animation CameraAnim;
	
	/// <summary>
	/// All seven colors default to red in code. The values actually used are whatever is serialized
	/// on the component in the scene, so a newly added component shows red particles at every color
	/// change until these are set. They are only ever assigned to mainParticles.startColor, and
	/// only outside practice mode.
	/// </summary>
	public Color blueColor = Color.red;
	public Color greenColor = Color.red;
	public Color yellowColor = Color.red;
	public Color redColor = Color.red;
	public Color purpleColor = Color.red;
	public Color whiteColor = Color.red;
	public Color blackColor = Color.red;
	
	/// <summary>
	/// Runs once before the first frame. The coroutine's first statement is a 0.5 s wait, so the
	/// practice-mode color set below is applied before any timeline step runs, even though
	/// StartCoroutine is called first.
	/// </summary>
	void Start ()
	{
		// In single player, the local player's DashPlayer.boardFunc is called once up front. In
		// multiplayer this call is skipped here.
		if (!Multiplayer.isMultiplayer)
		{
			PLAYERgameObject.GetComponent<DashPlayer>().boardFunc();
		}
		
		// StartCoroutine runs GradientStart immediately up to its first yield, then resumes it on
		// the first frame after each wait has elapsed. The coroutine belongs to this component, so
		// deactivating or destroying its GameObject stops the level timeline at whatever beat it
		// has reached.
		StartCoroutine(GradientStart());
		
		// In practice mode the particles are set to green once, here. Every later startColor and
		// gradient change is wrapped in the same !inPractice test, so the particles stay green for
		// the whole level. Camera, fade, collider, spawn and gravity steps still run in practice
		// mode.
		if (DashPlayer.inPractice)
		{
			mainParticles.startColor = greenColor;
		}
	}
	
	/// <summary>
	/// Holds the whole level timeline. Each WaitForSeconds starts counting when the previous one
	/// resumed, so each beat time is the running sum of the waits before it; for example, 0.5 + 0.9
	/// puts the second beat at 1.4 s, and the last spawn comes at 106.9 s. WaitForSeconds uses
	/// scaled time, so changing Time.timeScale stretches or shrinks the whole level. Each resume
	/// lands on the first frame past its target, and these small overshoots add up down the list.
	/// Changing any one wait shifts every later beat by the same amount.
	/// </summary>
	IEnumerator GradientStart()
	{
		yield return new WaitForSeconds(.5f);
		// Particle gravity starts at 0.5 for the opening board-spawn section. It is then set to
		// -0.5 at 29.1 s, 0 at 43.6 s, back to 0.5 at 58.7 s, and 0 again at 78.1 s, where it
		// stays until the end.
		mainParticles.gravityModifier = .5f;
		
		// First beat, at 0.5 s. The camera, background and fade clips all start in the same frame.
		CameraAnim.Play("CameraRotate90LeftBack");
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		// inPractice is read again at every test like this one rather than captured once. If the
		// flag changes while the level is running, later steps follow the new value.
		if (!DashPlayer.inPractice)
		{
		
			// GetComponent runs on every call, here and below. If MAINgameObject has no
			// MainGradientScript, the call throws and the coroutine stops at this step.
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		// First spawn request of the level, sent on the 0.5 s beat in the same frame as the camera
		// and gradient changes around it.
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn01();
		
			// Second beat, at 0.5 + 0.9 = 1.4 s.
			yield return new WaitForSeconds(.9f);
			
		CameraAnim.Play("CameraSwing");
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		if (!DashPlayer.inPractice)
		{
		
		// startColor applies only to particles emitted from now on. Particles already alive keep
		// the color they were emitted with, so a color change spreads through the particles over
		// their lifetime rather than switching all of them at once.
		mainParticles.startColor = greenColor;
		
		}
		
			yield return new WaitForSeconds(1.4f);
			
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		
		// Beat at 2.8 s (1.4 + 1.4). The particle color is set just before this camera clip, all
		// in the same frame.
		CameraAnim.Play("CameraWubWub");
		
		mainAnim.Play("FadeOutSlow");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
			
		
		
		CameraAnim.Play("CameraTiltUp1");
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		
			yield return new WaitForSeconds(.9f);
			
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		
		BackgroundAnim.Play();
		if (!DashPlayer.inPractice)
		{
	
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
			yield return new WaitForSeconds(.9f);
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
			
			}
			
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = purpleColor;
		
		}
		
		BackgroundAnim.Play();
			yield return new WaitForSeconds(.7f);
			
		
		
		
		CameraAnim.Play("CameraTiltUp2");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		BackgroundAnim.Play();
		// At 5.8 s SpeedBoost02Spawn is requested, the first spawn call outside the BoardSpawn
		// group.
		SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost02Spawn();
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = whiteColor;
		
		}
		
			yield return new WaitForSeconds(1.2f);
		
		
		CameraAnim.Play("CameraTiltUp1");
		
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn02();
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
	
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
			yield return new WaitForSeconds(.95f);
			
		
		
		
		CameraAnim.Play("CameraWubWub");
		
		mainAnim.Play("FadeOutSlow");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
			if (!DashPlayer.inPractice)
			{
				
			mainParticles.startColor = greenColor;
			
			}
		BackgroundAnim.Play();
			yield return new WaitForSeconds(.9f);
		
		CameraAnim.Play("CameraTiltDown1");
		
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		
			yield return new WaitForSeconds(1.35f);
			
			
			if (!DashPlayer.inPractice)
			{
				
			mainParticles.startColor = whiteColor;
			
			}
		CameraAnim.Play("CameraWubWub2");
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
			yield return new WaitForSeconds(1.4f);
			
			
		CameraAnim.Play("CameraSwing");
		// At 11.6 s two spawn calls share one beat: BoardSpawn03 here, then SpeedBoost01Spawn a
		// few statements later. Both are requested in that order within one frame.
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn03();
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
	
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost01Spawn();
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
		
			yield return new WaitForSeconds(.9f);
			
			
		CameraAnim.Play("CameraMoveOut");
		BackgroundAnim.Play();
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		// DoubleJumpSpawn is requested at 12.5 s, in the same frame as the blue gradient and
		// particle color.
		SPAWNgameObject.GetComponent<SpawnObjects>().DoubleJumpSpawn();
		
			yield return new WaitForSeconds(.9f);
			
		CameraAnim.Play("CameraMoveIn");
		
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		BackgroundAnim.Play();
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().WhiteGradient();
		
		}
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn04();
		
			yield return new WaitForSeconds(.95f);
			
			
		CameraAnim.Play("CameraMoveOut");
		
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
	
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
			yield return new WaitForSeconds(.9f);
			
		
		CameraAnim.Play("CameraZoom1");
		// BoardSpawn03 is requested on two consecutive beats, at 15.25 s here and again at 16.15
		// s, 0.9 s apart.
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn03();
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		
			yield return new WaitForSeconds(.9f);
		
		CameraAnim.Play("CameraWubWub2");
		
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn03();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
		
			yield return new WaitForSeconds(1.55f);
		
		CameraAnim.Play("CameraWubWub2");
		// First use of the top collider clips: CloseIn here at 17.7 s, then CloseOut at 19.0 s.
		// The same In/Out pairing repeats at 22.7/25.1 s and 26.4/28.2 s.
		topCollideAnim.Play("TopCollideAnimCloseIn");
		
		SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost02Spawn();
		
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn04();
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = purpleColor;
		
		}
		
		
			yield return new WaitForSeconds(1.3f);
			
		CameraAnim.Play("CameraAnimMain");
		
		topCollideAnim.Play("TopCollideAnimCloseOut");
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
		
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.9f);
			
			
		CameraAnim.Play("CameraTiltDown1");
		
		BackgroundAnim.Play();
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		
			yield return new WaitForSeconds(.9f);
			
			
		CameraAnim.Play("CameraWubWub");
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
			yield return new WaitForSeconds(.95f);
			
			
		CameraAnim.Play("CameraAnimMain");
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn03();
		if (!DashPlayer.inPractice)
		{
			
		// At 21.75 s; this is the only place yellowColor is assigned to the particles.
		mainParticles.startColor = yellowColor;
		
		}
		
			yield return new WaitForSeconds(.95f);
			
		topCollideAnim.Play("TopCollideAnimCloseIn");
		
		BackgroundAnim.Play();
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
		
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
			yield return new WaitForSeconds(1.25f);
			
			
		BackgroundAnim.Play();
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		CameraAnim.Play("CameraTiltUp1");
		
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn04();
		
			yield return new WaitForSeconds(1.15f);
			
			
			
		CameraAnim.Play("CameraWubWub2");
		
		topCollideAnim.Play("TopCollideAnimCloseOut");
		
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = purpleColor;
		
		}
		
			yield return new WaitForSeconds(1.3f);
			
			
			
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		topCollideAnim.Play("TopCollideAnimCloseIn");
		
		
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost03Spawn();
		
		BackgroundAnim.Play();
		
		
		
			yield return new WaitForSeconds(1.8f);
			
			
		
		
		topCollideAnim.Play("TopCollideAnimCloseOut");
		
		CameraAnim.Play("CameraMoveIn");
		BackgroundAnim.Play();
		
		// FlappyVehicleSpawn is requested at 28.2 s, one 0.9 s beat before the gravity flip and
		// the first FlappySpawn call below.
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappyVehicleSpawn();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = whiteColor;
		
		}
		
			yield return new WaitForSeconds(.9f);
		
		// From 29.1 s the particles get negative gravity, reversing their vertical acceleration.
		// This lasts until gravity is set to 0 at 43.6 s.
		mainParticles.gravityModifier = -.5f;
		
		// From here until the SecretDemonKeySpawn call, all 27 waits are 0.5 s, giving a regular
		// half-second grid from 29.1 s to 42.6 s. The top and bottom collider clips are replayed
		// often on this grid.
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn09();
		
		// Both collider clips start together here. Each later Play call on the same Animation
		// replaces the clip running in that layer, so the QuickInOut and Small clips that follow
		// cut off whatever was still playing.
		topCollideAnim.Play("TopCollideAnim");
		bottomCollideAnim.Play("BottomCollideAnim");
		
		BackgroundAnim.Play();
		CameraAnim.Play("CameraAnimMain");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
	
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		
			yield return new WaitForSeconds(.5f);
			
		CameraAnim.Play("CameraAnimMain");
		
		
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
	
		MAINgameObject.GetComponent<MainGradientScript>().WhiteGradient();
		
		}
		
		// FlappySpawn09 was requested at 29.1 s and this FlappySpawn01 comes at 29.6 s. After
		// that, flappy spawns come every 1.0 s (30.6, 31.6 … 37.6 s), then at 38.1 s, then every
		// 1.0 s again until 42.1 s.
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimSmallIn");
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		
			yield return new WaitForSeconds(.5f);
		
		
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
		
			
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		BackgroundAnim.Play();
		
		CameraAnim.Play("CameraTiltDown1");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
	
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
		
			yield return new WaitForSeconds(.5f);
		
		CameraAnim.Play("CameraWubWub");
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		
		
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		
			yield return new WaitForSeconds(.5f);
		
		CameraAnim.Play("CameraWubWub2");
		
		BackgroundAnim.Play();
		
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn03();
		
		
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		
			yield return new WaitForSeconds(.5f);
			
			
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
		
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		BackgroundAnim.Play();
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		
			yield return new WaitForSeconds(.5f);
			
		
		CameraAnim.Play("CameraAnimMain");
		
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimSmallIn");
		
			yield return new WaitForSeconds(.5f);
			
			
		CameraAnim.Play("CameraAnimMain");
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		
			yield return new WaitForSeconds(.5f);
			
			
		CameraAnim.Play("CameraWubWub2");
		
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
		
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		
			yield return new WaitForSeconds(.5f);
			
		
		
		CameraAnim.Play("CameraAnimMain");
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = purpleColor;
		
		}
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		
			yield return new WaitForSeconds(.5f);
			
		
		CameraAnim.Play("CameraWubWub2");
		
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimSmallIn");
		
			yield return new WaitForSeconds(.5f);
			
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		// The bottom collider gets SmallOut at 35.1 s, between the SmallIn calls at 34.6 s and
		// 35.6 s.
		bottomCollideAnim.Play("BottomCollideAnimSmallOut");
		
			yield return new WaitForSeconds(.5f);
			
			
		CameraAnim.Play("CameraWubWub2");
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimSmallIn");
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn03();
		
			yield return new WaitForSeconds(.5f);
			
			
		CameraAnim.Play("CameraAnimMain");
		
		BackgroundAnim.Play();
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
			
			
		CameraAnim.Play("CameraAnimMain");
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
		
			yield return new WaitForSeconds(.5f);
			
		
		CameraAnim.Play("CameraAnimMain");
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		
		mainAnim.Play("FadeIn");
		
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
		
		
		CameraAnim.Play("CameraAnimMain");
		
		// At 37.6 s SecretKeySpawn is requested just before FlappySpawn03, in the same frame.
		SPAWNgameObject.GetComponent<SpawnObjects>().SecretKeySpawn();
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn03();
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
			
		
		CameraAnim.Play("CameraWubWub2");
		
		// At 38.1 s both colliders play their Out clips. At 38.6 s the QuickInOut pattern resumes
		// on both.
		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");
		
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = purpleColor;
		
		}
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
		
		BackgroundAnim.Play();
			yield return new WaitForSeconds(.5f);
			
		CameraAnim.Play("CameraWubWub");
		
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		
			yield return new WaitForSeconds(.5f);
			
			
		BackgroundAnim.Play();
		CameraAnim.Play("CameraAnimMain");
		
		
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn02();
		
			yield return new WaitForSeconds(.5f);
			
		CameraAnim.Play("CameraAnimMain");
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		
			yield return new WaitForSeconds(.5f);
			
		
		CameraAnim.Play("CameraAnimMain");
		
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		
		
		
			yield return new WaitForSeconds(.5f);
			
		
		CameraAnim.Play("CameraZoom1");
		
		BackgroundAnim.Play();
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
		
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		
			yield return new WaitForSeconds(.5f);
			
		
		CameraAnim.Play("CameraWubWub2");
		
		
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		
			yield return new WaitForSeconds(.5f);
			
			
			
		CameraAnim.Play("CameraAnimMain");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		topCollideAnim.Play("TopCollideAnimQuickInOut");
		bottomCollideAnim.Play("BottomCollideAnimQuickInOut");
		
			yield return new WaitForSeconds(.5f);
			
		
		SPAWNgameObject.GetComponent<SpawnObjects>().FlappySpawn01();
		mainAnim.Play("FadeOut");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		CameraAnim.Play("CameraZoom1");
		// Both colliders play Out at 42.1 s, the last collider step of the half-second flappy
		// grid.
		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");
		
			yield return new WaitForSeconds(.5f);
			
		
			// SecretDemonKeySpawn at 42.6 s. NormalVehicleSpawn follows half a second later, at
			// 43.1 s, in the same frame as CameraAroundTheWorld.
			SPAWNgameObject.GetComponent<SpawnObjects>().SecretDemonKeySpawn();
			yield return new WaitForSeconds(.5f);
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalVehicleSpawn();
		CameraAnim.Play("CameraAroundTheWorld");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
			
			
			// Gravity is 0 from 43.6 s, so the particles have no vertical acceleration until it is
			// set to 0.5 at 58.7 s.
			mainParticles.gravityModifier = 0;
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
			
			// FadeInSlow starts at 44.1 s. The waits that follow are mostly 1 s, with a few 0.5 s
			// steps.
			mainAnim.Play("FadeInSlow");
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
			
			}
			
			
			yield return new WaitForSeconds(1f);
			
			
			
			
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
			
			
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
			
			}
			// First NormalSpawn05, at 45.1 s. More follow at 47.6, 49.1, 53.1 and 55.1 s, with
			// NormalSpawn13 at 51.1 s in between.
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn05();
			BackgroundAnim.Play();
			yield return new WaitForSeconds(1f);
			
			
			
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
			
			}
			BackgroundAnim.Play();
			
			yield return new WaitForSeconds(1f);
			
			
			BackgroundAnim.Play();
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().YellowGradient();
			
			}
			
			yield return new WaitForSeconds(.5f);
			
			
			
			// The colliders close in at 47.6 s and play their Out clips at 51.1 s. They close in
			// again at 55.1 s and go Out at 58.7 s.
			topCollideAnim.Play("TopCollideAnimCloseIn");
			bottomCollideAnim.Play("BottomCollideAnim");
			
			
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn05();
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
			
			}
			
			// Camera turns in this section: Rotate90Right at 47.6 s, Rotate90RightToLeft at 51.1 s
			// and Rotate90LeftBack at 55.1 s. The next camera clip does not start until 62.3 s.
			CameraAnim.Play("CameraRotate90Right");
			
			
			yield return new WaitForSeconds(.5f);
			
			BackgroundAnim.Play();
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
			
			}
			
			yield return new WaitForSeconds(1f);
			
			
			BackgroundAnim.Play();
			
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn05();
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
			
			}
			
			yield return new WaitForSeconds(1f);
			
			
			
			BackgroundAnim.Play();
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
			
			}
			
			yield return new WaitForSeconds(1f);
			
			
			if (!DashPlayer.inPractice)
			{
			
			mainParticles.startColor = purpleColor;
			
			}
			BackgroundAnim.Play();
			
			
			
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn13();
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
			
			}
			
			topCollideAnim.Play("TopCollideAnimOut");
			bottomCollideAnim.Play("BottomCollideAnimOut");
			
			CameraAnim.Play("CameraRotate90RightToLeft");
			
			
			yield return new WaitForSeconds(1f);
			
			BackgroundAnim.Play();
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
			
			}
			
			yield return new WaitForSeconds(1f);
			
			
			
			BackgroundAnim.Play();
			
			
			
			
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn05();
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
			
			}
			
			yield return new WaitForSeconds(1f);
			
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
			
			}
			BackgroundAnim.Play();
			
			yield return new WaitForSeconds(1f);
			
			
			
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn05();
			
			topCollideAnim.Play("TopCollideAnimCloseIn");
			bottomCollideAnim.Play("BottomCollideAnim");
			CameraAnim.Play("CameraRotate90LeftBack");
			
			BackgroundAnim.Play();
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
			
			}
			
			yield return new WaitForSeconds(1f);
			
			
			BackgroundAnim.Play();
			mainAnim.Play("FadeOutSlow");
			if (!DashPlayer.inPractice)
			{
			
			MAINgameObject.GetComponent<MainGradientScript>().YellowGradient();
			
			}
			
			SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost01Spawn();
			
				yield return new WaitForSeconds(.7f);
			
			BackgroundAnim.Play();
			// BoardVehicleSpawn is requested at 56.8 s, 1.9 s before gravity returns to 0.5 and
			// BoardSpawn06 is requested.
			SPAWNgameObject.GetComponent<SpawnObjects>().BoardVehicleSpawn();
			
			
				yield return new WaitForSeconds(1.9f);
				
			// At 58.7 s gravity goes back to 0.5 for the second board-spawn section.
			mainParticles.gravityModifier = .5f;
			
			
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn06();
		
		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");
		
			// Two 1.8 s waits put the next beats at 60.5 s and 62.3 s. The waits then drop to 0.9
			// s twice and after that stay at 0.5 s until 78.6 s.
			yield return new WaitForSeconds(1.8f);
			
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		BackgroundAnim.Play();
		
				yield return new WaitForSeconds(1.8f);
				
				
			CameraAnim.Play("CameraWubWub");
		
		BackgroundAnim.Play();
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.9f);
		
		
		BackgroundAnim.Play();
		BackgroundAnim.Play();
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		
			yield return new WaitForSeconds(.9f);
		
		CameraAnim.Play("CameraWubWub");
		
		
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		// BoardSpawn03 at 64.1 s. It is requested again at 65.1 s and 66.6 s.
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn03();
		
		
		BackgroundAnim.Play();
			yield return new WaitForSeconds(.5f);
			
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
			
			
		CameraAnim.Play("CameraWubWub");
		
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn03();
		
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
			
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		
		BackgroundAnim.Play();
			yield return new WaitForSeconds(.5f);
			
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
		
		
		
		CameraAnim.Play("CameraMoveIn");
		
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		BackgroundAnim.Play();
			yield return new WaitForSeconds(.5f);
		
		BackgroundAnim.Play();
		CameraAnim.Play("CameraWubWub");
		
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn03();
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
			
		
		
		BackgroundAnim.Play();
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
			
		BackgroundAnim.Play();
		
		CameraAnim.Play("CameraWubWub");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
		
		}
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
		
		
		// At 68.1 s BoardSpawn05 is requested together with CameraAroundTheWorld. The beats from
		// 68.6 s to 70.1 s only replay the background; SpeedBoost01Spawn follows at 70.6 s and
		// DoubleJumpSpawn at 71.1 s.
		CameraAnim.Play("CameraAroundTheWorld");
		
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn05();
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().WhiteGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
		
		
			
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
			
			
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
			
			
			BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
		
		BackgroundAnim.Play();
		
		
		SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost01Spawn();
		
			yield return new WaitForSeconds(.5f);
			
		
		
		
		BackgroundAnim.Play();
		CameraAnim.Play("CameraWubWub2");
		
		SPAWNgameObject.GetComponent<SpawnObjects>().DoubleJumpSpawn();
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		
			yield return new WaitForSeconds(.5f);
		
		BackgroundAnim.Play();
		
		// CameraFlip180 plays at 71.6, 73.6 and 75.6 s, and CameraFlip0 at 72.6, 74.6 and 76.1 s,
		// with CameraAnimMain at 72.1 s. BoardSpawn04 is requested at 72.1, 73.6 and 75.6 s.
		CameraAnim.Play("CameraFlip180");
		
			yield return new WaitForSeconds(.5f);
			
		
		
		BackgroundAnim.Play();
		CameraAnim.Play("CameraAnimMain");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn04();
		
			yield return new WaitForSeconds(.5f);
			
		BackgroundAnim.Play();
		
		CameraAnim.Play("CameraFlip0");
		
			yield return new WaitForSeconds(.5f);
		
		
		
		BackgroundAnim.Play();
		
		
			yield return new WaitForSeconds(.5f);
			
			
		
		CameraAnim.Play("CameraFlip180");
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn04();
		
			yield return new WaitForSeconds(.5f);
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = purpleColor;
		
		}
		
		
		
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
			
		
		
		CameraAnim.Play("CameraFlip0");
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
		BackgroundAnim.Play();
		
		
			yield return new WaitForSeconds(.5f);
			
			
		
		
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn04();
		
		CameraAnim.Play("CameraFlip180");
		BackgroundAnim.Play();
		
			yield return new WaitForSeconds(.5f);
			
		
		
		CameraAnim.Play("CameraFlip0");
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
	
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		// SpeedBoost03Spawn at 76.1 s, in the same frame as the last CameraFlip0.
		SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost03Spawn();
		
			yield return new WaitForSeconds(.5f);
			
		
		
		BackgroundAnim.Play();
		
		CameraAnim.Play("CameraMoveIn");
		
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
			
			
			
		CameraAnim.Play("CameraMoveOut");
		
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
			yield return new WaitForSeconds(.5f);
			
			
		// NormalVehicleSpawn at 77.6 s, half a second before gravity is set to 0 for the last
		// section.
		SPAWNgameObject.GetComponent<SpawnObjects>().NormalVehicleSpawn();
		
		CameraAnim.Play("CameraMoveOut");
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
		BackgroundAnim.Play();
			yield return new WaitForSeconds(.5f);
			
		// At 78.1 s gravity is set to 0 for the last time. No later step changes it.
		mainParticles.gravityModifier = 0;
		
		
		BackgroundAnim.Play();
		
		
		CameraAnim.Play("CameraMoveIn");
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = purpleColor;
		
		}
			yield return new WaitForSeconds(.5f);
		
		// NormalSpawn06 at 78.6 s, then at 82.1, 85.8 and 89.5 s, each after a long wait of 3.5 or
		// 3.7 s. Across those beats and 93.2 s, the camera steps through Rotate90Right,
		// Rotate90RightBack, Rotate90Left and Rotate90LeftBack.
		SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn06();
		
		BackgroundAnim.Play();
		CameraAnim.Play("CameraMoveOut");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		yield return new WaitForSeconds(3.5f);
		
		SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn06();
		
		BackgroundAnim.Play();
		CameraAnim.Play("CameraRotate90Right");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
		yield return new WaitForSeconds(3.7f);
		
		SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn06();
		
		BackgroundAnim.Play();
		CameraAnim.Play("CameraRotate90RightBack");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
		
		
		yield return new WaitForSeconds(3.7f);
		
		
		BackgroundAnim.Play();
		
		CameraAnim.Play("CameraRotate90Left");
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn06();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		
		yield return new WaitForSeconds(3.7f);
		
		CameraAnim.Play("CameraRotate90LeftBack");
		
			// From 93.2 s, NormalSpawn05 is requested every 2 s (93.2, 95.2, 97.2, 99.2 s) while
			// the beats come every 1 s.
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn05();
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
			yield return new WaitForSeconds(1f);
			
		
		CameraAnim.Play("CameraWubWub");
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
		
			yield return new WaitForSeconds(1f);
		
		
		SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn05();
		
		BackgroundAnim.Play();
		
		CameraAnim.Play("CameraAnimMain");
		
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = blueColor;
		
		}
		
			yield return new WaitForSeconds(1f);
		
		BackgroundAnim.Play();
		
		CameraAnim.Play("CameraWubWub");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
				yield return new WaitForSeconds(1f);
				
				
			BackgroundAnim.Play();
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn05();
			
			CameraAnim.Play("CameraAnimMain");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
	
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
		}
				yield return new WaitForSeconds(1f);
				
				
			BackgroundAnim.Play();
		
		CameraAnim.Play("CameraWubWub");
		mainAnim.Play("FadeIn");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
		
		}
		
				yield return new WaitForSeconds(1f);
				
			SPAWNgameObject.GetComponent<SpawnObjects>().NormalSpawn05();
		
		BackgroundAnim.Play();
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
		
			mainAnim.Play("FadeIn");
			if (!DashPlayer.inPractice)
			{
		
		MAINgameObject.GetComponent<MainGradientScript>().AquaGradient();
		
			}
			
				yield return new WaitForSeconds(1.3f);
				
		CameraAnim.Play("CameraZoom1");
		
		
		BackgroundAnim.Play();
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		mainAnim.Play("FadeOutSlow");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		// SpeedBoost01, 02 and 03 spawns come at 100.5, 102.3 and 104.1 s, 1.8 s apart, followed
		// by BoardSpawn05 at 105.9 s.
		SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost01Spawn();
		
				yield return new WaitForSeconds(1.8f);
		
		BackgroundAnim.Play();
		CameraAnim.Play("CameraZoom1");
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = greenColor;
		
		}
		mainAnim.Play("FadeOutSlow");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
		
		}
		SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost02Spawn();
		
				yield return new WaitForSeconds(1.8f);
				
		CameraAnim.Play("CameraZoom1");
		
		
		BackgroundAnim.Play();
		mainAnim.Play("FadeInSlow");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
		
		SPAWNgameObject.GetComponent<SpawnObjects>().SpeedBoost03Spawn();
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = purpleColor;
		
		}
				yield return new WaitForSeconds(1.8f);
				
		BackgroundAnim.Play();
		CameraAnim.Play("CameraZoom1");
		SPAWNgameObject.GetComponent<SpawnObjects>().BoardSpawn05();
		
		mainAnim.Play("FadeInSlow");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().YellowGradient();
		
		}
		
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = redColor;
		
		}
		
				yield return new WaitForSeconds(1f);
				
		CameraAnim.Play("CameraWubWub");
		
		BackgroundAnim.Play();
		CameraAnim.Play("CameraAnimMain");
		if (!DashPlayer.inPractice)
		{
			
		mainParticles.startColor = purpleColor;
		
		}
		// EndLevelSpawn at 106.9 s is the last spawn request. The coroutine then returns and
		// nothing here restarts it, so the timeline runs once for each Start.
		SPAWNgameObject.GetComponent<SpawnObjects>().EndLevelSpawn();
		mainAnim.Play("FadeInSlow");
		if (!DashPlayer.inPractice)
		{
		
		MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
		
		}
				
	}
}
