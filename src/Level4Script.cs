/*
 * Runs a fixed, timed level sequence from one coroutine that Start launches once. Each step waits
 * a hard-coded number of seconds and then, all in the same frame, restarts the background
 * animation and plays named camera, fade or collider clips. The same step sets the main particle
 * system's start colour and gravity modifier, calls a gradient method on the MainGradientScript of
 * MAINgameObject, and calls a spawn method on the SpawnLv1 of SPAWNgameObject. The static
 * DashPlayer.inPractice flag is read at each step, and when it is true almost every colour and
 * gradient change is skipped. The sequence ends with EndLevelSpawn and does not repeat.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Level4Script : MonoBehaviour
{
	/// <summary>
	/// Played with no clip name at nearly every step, so it always plays its default clip.
	/// </summary>
	public Animation BackgroundAnim;
	/// <summary>
	/// Its startColor is set from the colour fields and applies to particles emitted after each
	/// change. Its gravityModifier is set to 0, -0.5, 0 again, 0.25 and 0 as the level moves
	/// through its sections.
	/// </summary>
	public ParticleSystem mainParticles;
	/// <summary>
	/// PLAYERgameObject must carry DashPlayer for the single-player call in Start, and
	/// MAINgameObject must carry MainGradientScript. Both are fetched with GetComponent at call
	/// time, so a missing component throws a NullReferenceException at the first step that needs
	/// it, and that stops the coroutine.
	/// </summary>
	public GameObject PLAYERgameObject, MAINgameObject;
	/// <summary>
	/// Only the named clips FadeIn, FadeInSlow, FadeOut and FadeOutSlow are played on it, so each
	/// of those names must exist as a clip on this component.
	/// </summary>
	public Animation mainAnim;
	/// <summary>
	/// Together with bottomCollideAnim, it is first played in at about 30.0 s. Only this one is
	/// played out at about 48.0 s and back in at about 51.7 s, and both are played out at about
	/// 58.2 s and again at about 89.1 s.
	/// </summary>
	public Animation topCollideAnim;
	public Animation bottomCollideAnim;
	public static bool Level4Bool = false;
	/// <summary>
	/// Must carry SpawnLv1, because every obstacle and power in the schedule is requested through
	/// it, ending with EndLevelSpawn.
	/// </summary>
	public GameObject SPAWNgameObject;

	//Gradient Color
	public Color blueColor = Color.red, greenColor = Color.red, yellowColor = Color.red, redColor = Color.red, purpleColor = Color.red, whiteColor = Color.red;

	public ParticleSystem cloudOfSmoke;
	public Animation holdAnim, tapAnim, CameraAnim;

	/// <summary>
	/// StartCoroutine runs GradientStart at once up to its first yield, so the first background
	/// play has already started when the practice colour is applied. In practice, that green is
	/// replaced only by the two unguarded white assignments, at about 28.2 s and 56.8 s, and white
	/// then holds, because every other colour change is guarded.
	/// </summary>
	void Start()
	{
		// Skipped when Multiplayer.isMultiplayer is true, so in that mode this script leaves the
		// player object untouched.
		if(!Multiplayer.isMultiplayer) PLAYERgameObject.GetComponent<DashPlayer>().normalFunc();
		StartCoroutine (GradientStart());
		if(DashPlayer.inPractice) mainParticles.startColor = greenColor;

	}//Start
	
	
	/// <summary>
	/// Step times are relative, so changing one delay shifts every later step. By the sum of its
	/// delays the schedule reaches EndLevelSpawn at about 102.9 s. WaitForSeconds uses scaled time
	/// and resumes on the first frame after the delay, so real step times run slightly later and
	/// the schedule stalls while Time.timeScale is 0. Like any coroutine, it stops for good if this
	/// GameObject is deactivated or destroyed.
	/// </summary>
	IEnumerator GradientStart()
	{
		BackgroundAnim.Play();
		// The first gap is 0.9 s. Most later gaps are 1.8 s, with 1.9, 1.7, 1.1, 1.0, 0.9, 0.8 and
		// 0.4 s gaps where the pace changes, and 2.6 s and 2.0 s gaps near the end.
		yield return new WaitForSeconds (0.9f);
		// inPractice is read again at every step rather than cached, so a change to the static
		// flag during the level takes effect at the next step.
		if(!DashPlayer.inPractice) mainParticles.startColor = redColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraMoveIn");
		// MainGradientScript is fetched again at each step, so the object it comes from can change
		// between steps without breaking later calls.
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		// The first spawn happens at 0.9 s, in the same frame as the first camera move. In every
		// step, spawns share a frame with that step's visual changes.
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube1Spawn ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = blueColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraMoveOut");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().PurpleGradient ();

		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraMoveIn");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeDropSpawn ();

		yield return new WaitForSeconds (1.8f);
		CameraAnim.Play ("CameraMoveOut");
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().bolderSpawn ();

		yield return new WaitForSeconds (1.9f);
		if(!DashPlayer.inPractice) mainParticles.startColor = yellowColor;
		// CameraFlip180 plays here at about 8.2 s. The next flip clip, CameraFlip0, is played at
		// about 15.4 s.
		CameraAnim.Play ("CameraFlip180");
		BackgroundAnim.Play();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().GreenGradient ();
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube2Spawn ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = blueColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraMoveIn");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = greenColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraMoveOut");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().GreenGradient ();

		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraZoom1");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		// FadeOutSlow here and FadeIn one step later, at 13.6 s and 15.4 s, bracket the BoardPower
		// spawn.
		mainAnim.Play ("FadeOutSlow");
		SPAWNgameObject.GetComponent<SpawnLv1> ().BoardPower ();
		
		yield return new WaitForSeconds (1.8f);
		mainAnim.Play ("FadeIn");
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		// First of five gravity changes: 0 at 15.4 s, -0.5 at 30.0 s, 0 at 58.2 s, 0.25 at 74.6 s
		// and 0 at 89.1 s.
		mainParticles.gravityModifier = 0;
		CameraAnim.Play ("CameraFlip0");
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube4Spawn ();
		
		yield return new WaitForSeconds (1.8f);
		CameraAnim.Play ("CameraZoom1");
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = greenColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraAnimMain");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeSpawn ();
		
		yield return new WaitForSeconds (1.9f);
		if(!DashPlayer.inPractice) mainParticles.startColor = redColor;
		CameraAnim.Play ("CameraZoom1");
		BackgroundAnim.Play();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().PurpleGradient ();
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube1Spawn ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = purpleColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraAnimMain");

		yield return new WaitForSeconds (1.8f);
		CameraAnim.Play ("CameraZoom1");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube3Spawn ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = greenColor;
		CameraAnim.Play ("CameraZoom1");
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (1.9f);
		// This colour assignment has no inPractice guard. It therefore runs in practice too and
		// switches those runs from green to white at about 28.2 s, in the same frame as the
		// FlappyPower spawn.
		mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeInSlow");
		CameraAnim.Play ("CameraZoom1");
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappyPower ();
		
		yield return new WaitForSeconds (1.8f);
		// Opens the Flappy section at about 30.0 s. The collider clips play in, particle gravity
		// turns negative, and twelve FlappySpawn calls follow, from 30.0 s to about 56.4 s.
		topCollideAnim.Play("TopCollideAnim");
		bottomCollideAnim.Play("BottomCollideAnim");
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		// A negative modifier makes gravity pull the particles the other way. It stays at -0.5
		// until it is reset to 0 at about 58.2 s.
		mainParticles.gravityModifier = -0.5f;
		CameraAnim.Play ("CameraAroundTheWorld");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeOutSlow");
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn1 ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		mainAnim.Play ("FadeOutSlow");
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn2 ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = greenColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraZoom1");
		mainAnim.Play ("FadeOutSlow");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().GreenGradient ();
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn3 ();
		
		// One of the shorter 1.7 s gaps, so FlappySpawn4 lands at about 35.3 s instead of 35.4 s.
		yield return new WaitForSeconds (1.7f);
		if(!DashPlayer.inPractice) mainParticles.startColor = purpleColor;
		CameraAnim.Play ("CameraAnimMain");
		mainAnim.Play ("FadeOutSlow");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn4 ();
		
		yield return new WaitForSeconds (1.9f);
		if(!DashPlayer.inPractice) mainParticles.startColor = yellowColor;
		CameraAnim.Play ("CameraTiltDown1");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		BackgroundAnim.Play();
		mainAnim.Play ("FadeOutSlow");
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn3 ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = blueColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraTiltDown2");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		mainAnim.Play ("FadeOutSlow");
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = greenColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraAroundTheWorld");
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn4 ();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeOutSlow");
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = purpleColor;
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn4 (); 
		mainAnim.Play ("FadeOutSlow");
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (1.8f);
		CameraAnim.Play ("CameraAnimMain");
		if(!DashPlayer.inPractice) mainParticles.startColor = redColor;
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn5 ();
		mainAnim.Play ("FadeOutSlow");
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = blueColor;
		CameraAnim.Play ("CameraAnimMain");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().PurpleGradient ();
		BackgroundAnim.Play();
		mainAnim.Play ("FadeOutSlow");
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn6 ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraAnimMain");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeOutSlow");
		// Only the top collider is played out here, and the bottom keeps its last clip. The top
		// one is played back in two steps later, 1.8 s after this step.
		topCollideAnim.Play("TopCollideAnimOut");
		
		// A 1.0 s gap, followed by 1.9 s and then 0.8 s, moves FlappySpawn7 to about 50.9 s and
		// the top collider's return to about 51.7 s.
		yield return new WaitForSeconds (1.0f);
		if(!DashPlayer.inPractice) mainParticles.startColor = blueColor;
		BackgroundAnim.Play();
		mainAnim.Play ("FadeOutSlow");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		
		yield return new WaitForSeconds (1.9f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraAnimMain");
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn7 ();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().PurpleGradient ();
		mainAnim.Play ("FadeOutSlow");
		
		yield return new WaitForSeconds (0.8f);
		topCollideAnim.Play("TopCollideAnim");
		BackgroundAnim.Play();
		mainAnim.Play ("FadeOutSlow");
		
		yield return new WaitForSeconds (1.0f);
		if(!DashPlayer.inPractice) mainParticles.startColor = greenColor;
		mainAnim.Play ("FadeOutSlow");
		CameraAnim.Play ("CameraTiltUp1");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = yellowColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraTiltUp2");
		mainAnim.Play ("FadeOutSlow");
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn2 (); 
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().GreenGradient ();
		
		yield return new WaitForSeconds (1.9f);
		mainAnim.Play ("FadeOutSlow");
		if(!DashPlayer.inPractice) mainParticles.startColor = blueColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraTiltDown1");
		SPAWNgameObject.GetComponent<SpawnLv1> ().FlappySpawn3 (); 
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().PurpleGradient ();
		// The 0.4 s wait splits this step. FlappySpawn3 comes at about 56.4 s, and the unguarded
		// white colour and BoardPower come at about 56.8 s, before the 1.4 s wait that closes the
		// Flappy section.
		yield return new WaitForSeconds (0.4f);
		
		mainParticles.startColor = whiteColor;
		SPAWNgameObject.GetComponent<SpawnLv1> ().BoardPower ();
		yield return new WaitForSeconds (1.4f);
		// Both collider clips are played out here at about 58.2 s, in the same frame as the
		// particle gravity reset and the fade back in.
		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");
		mainAnim.Play ("FadeIn");
		mainParticles.gravityModifier = 0;
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraTiltDown2");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();

		BackgroundAnim.Play();
		yield return new WaitForSeconds (1.7f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		mainAnim.Play ("FadeOutSlow");
		CameraAnim.Play ("CameraAnimMain");
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().bolderSpawn ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = purpleColor;
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().GreenGradient ();
		mainAnim.Play ("FadeIn");
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube3Spawn ();
		// The only SecretDemonKeySpawn call in the schedule. It happens at about 61.7 s, in the
		// same frame as boardCube3Spawn.
		SPAWNgameObject.GetComponent<SpawnLv1> ().SecretDemonKeySpawn();
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = greenColor;
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		mainAnim.Play ("FadeIn");
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube1Spawn ();
		CameraAnim.Play ("CameraTiltUp1");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().PurpleGradient ();
		mainAnim.Play ("FadeIn");
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (1.9f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().bolderSpawn2 ();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeIn");
		
		yield return new WaitForSeconds (1.9f);
		if(!DashPlayer.inPractice) mainParticles.startColor = greenColor;
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeSpawn ();
		CameraAnim.Play ("CameraTiltUp2");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().GreenGradient ();
		mainAnim.Play ("FadeIn");
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = purpleColor;
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeSpawn ();
		CameraAnim.Play ("CameraTiltDown1");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		mainAnim.Play ("FadeIn");
		
		// The 1.0 s and 0.9 s gaps put four spikeSpawn calls within about 3.7 s, at roughly 69.1,
		// 70.9, 71.9 and 72.8 s.
		yield return new WaitForSeconds (1.0f);
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeSpawn ();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeIn");
		CameraAnim.Play ("CameraTiltDown2");
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (0.9f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeSpawn ();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().PurpleGradient ();
		mainAnim.Play ("FadeIn");
		CameraAnim.Play ("CameraAroundTheWorld");
		// normalPower is requested in the same frame as the last of those four spikeSpawn calls,
		// at about 72.8 s.
		SPAWNgameObject.GetComponent<SpawnLv1> ().normalPower ();
		
		yield return new WaitForSeconds (1.8f);
		// Particle gravity becomes positive, 0.25, at about 74.6 s and stays so until it is reset
		// at about 89.1 s.
		mainParticles.gravityModifier = 0.25f;
		BackgroundAnim.Play();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeIn");
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube2Spawn ();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().PurpleGradient ();
		mainAnim.Play ("FadeIn");
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = purpleColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraAnimMain");
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeDropSpawn ();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().RedGradient ();
		mainAnim.Play ("FadeIn");
		
		yield return new WaitForSeconds (1.7f);
		if(!DashPlayer.inPractice) mainParticles.startColor = yellowColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraAnimMain");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeIn");
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeDropSpawn ();
		
		yield return new WaitForSeconds (1.1f);
		if(!DashPlayer.inPractice) mainParticles.startColor = blueColor;
		BackgroundAnim.Play();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().GreenGradient ();
		mainAnim.Play ("FadeIn");
		CameraAnim.Play ("CameraAnimMain");
		
		yield return new WaitForSeconds (1.0f);
		CameraAnim.Play ("CameraAroundTheWorld");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().PurpleGradient ();
		mainAnim.Play ("FadeOut");
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = greenColor;
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeIn");
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (1.7f);
		if(!DashPlayer.inPractice) mainParticles.startColor = redColor;
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().GreenGradient ();
		mainAnim.Play ("FadeIn");
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube1Spawn ();
		BackgroundAnim.Play();

		yield return new WaitForSeconds (1.0f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		CameraAnim.Play ("CameraZoom1");
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeIn");
		// BoardPower is requested at about 86.5 s and is followed by the longest gap in the
		// schedule, 2.6 s.
		SPAWNgameObject.GetComponent<SpawnLv1> ().BoardPower ();
		BackgroundAnim.Play();
		
		yield return new WaitForSeconds (2.6f);
		if(!DashPlayer.inPractice) mainParticles.startColor = purpleColor;
		BackgroundAnim.Play();
		// The last gravity reset, at about 89.1 s, in the same frame as both collider Out clips
		// and bolderSpawn2.
		mainParticles.gravityModifier = 0;
		topCollideAnim.Play("TopCollideAnimOut");
		bottomCollideAnim.Play("BottomCollideAnimOut");
		CameraAnim.Play ("CameraZoom1");
		SPAWNgameObject.GetComponent<SpawnLv1> ().bolderSpawn2 ();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().GreenGradient ();
		mainAnim.Play ("FadeIn");
		
		yield return new WaitForSeconds (1.8f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeSpawn ();
		if(!DashPlayer.inPractice) MAINgameObject.GetComponent<MainGradientScript> ().BlueGradient ();
		mainAnim.Play ("FadeIn");
		CameraAnim.Play ("CameraZoom1");
		
		// The last six gaps are all 2.0 s. MainGradientScript is not called again, so the gradient
		// chosen at about 90.9 s stays to the end.
		yield return new WaitForSeconds (2.0f);
		if(!DashPlayer.inPractice) mainParticles.startColor = purpleColor;
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube1Spawn ();
		CameraAnim.Play ("CameraZoom1");
		
		yield return new WaitForSeconds (2.0f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		SPAWNgameObject.GetComponent<SpawnLv1> ().bolderSpawn2 ();
		CameraAnim.Play ("CameraZoom1");
		
		yield return new WaitForSeconds (2.0f);
		if(!DashPlayer.inPractice) mainParticles.startColor = blueColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraZoom1");
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeSpawn ();
		mainAnim.Play ("FadeIn");
		
		yield return new WaitForSeconds (2.0f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraZoom1");
		SPAWNgameObject.GetComponent<SpawnLv1> ().boardCube4Spawn ();
		
		yield return new WaitForSeconds (2.0f);
		if(!DashPlayer.inPractice) mainParticles.startColor = redColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraAnimMain");
		SPAWNgameObject.GetComponent<SpawnLv1> ().spikeSpawn ();
		mainAnim.Play ("FadeIn");
		
		yield return new WaitForSeconds (2.0f);
		if(!DashPlayer.inPractice) mainParticles.startColor = whiteColor;
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraAnimMain");
		mainAnim.Play ("FadeIn");
		
		// The final step, at about 102.9 s, sets no colour. EndLevelSpawn is the last call, and
		// the coroutine then ends.
		yield return new WaitForSeconds (2.0f);
		BackgroundAnim.Play();
		CameraAnim.Play ("CameraAnimMain");
		SPAWNgameObject.GetComponent<SpawnLv1> ().EndLevelSpawn ();
		
	}//GradientStart
	
}
