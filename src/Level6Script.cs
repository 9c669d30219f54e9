using UnityEngine;
using System.Collections;

/// <summary>
/// Runs level 6 as one timed script. Start sets the player's foot mode and launches GradientStart;
/// every spawn, colour and camera change follows from its waits. The level is 4 sections of
/// 1.8 s beats; a section in another vehicle starts with the pickup that switches to it. It ends
/// with EndLevelSpawn about 95 s after Start.
/// </summary>
public class Level6Script : MonoBehaviour
{
	public static bool Level6Bool = false;

	public Animation BackgroundAnim;
	public ParticleSystem mainParticles;
	/// <summary>
	/// PLAYERgameObject is only used in single-player, behind the multiplayer check in Start.
	/// </summary>
	public GameObject PLAYERgameObject, MAINgameObject;
	public Animation mainAnim;
	public GameObject SPAWNgameObject;

	//Gradient Color
	public Color blueColor = Color.red, greenColor = Color.red, purpleColor = Color.red, redColor = Color.red, whiteColor = Color.red;

	public Animation CameraAnim;

	/// <summary>
	/// One beat in scaled seconds. WaitForSeconds counts scaled time, so the pause menu freezes the
	/// schedule.
	/// </summary>
	float beat = 1.8f;

	void Start()
	{
		// In multiplayer the player starts in foot mode already, so only single-player sets it.
		if (!Multiplayer.isMultiplayer) PLAYERgameObject.GetComponent<DashPlayer>().normalFunc();
		StartCoroutine(GradientStart());
		// Practice mode gets green once here; Beat leaves the colours alone in practice.
		if (DashPlayer.inPractice) mainParticles.startColor = greenColor;
	}

	/// <summary>
	/// Each wait counts from the previous step, so changing one shifts every later step.
	/// </summary>
	IEnumerator GradientStart()
	{
		SpawnLv1 spawn = SPAWNgameObject.GetComponent<SpawnLv1>();

		BackgroundAnim.Play();
		mainAnim.Play("FadeInSlow");
		yield return new WaitForSeconds(beat);

		// On foot: spikes and boulders.
		for (int i = 0; i < 14; i++)
		{
			Beat(i);
			switch (i % 4)
			{
				case 0: spawn.spikeSpawn(); break;
				case 1: spawn.bolderSpawn(); break;
				case 2: spawn.spike2Spawn(); break;
				default: spawn.spikeDropSpawn(); break;
			}
			yield return new WaitForSeconds(beat);
		}

		// Boost pads.
		for (int i = 0; i < 8; i++)
		{
			Beat(i);
			switch (i % 4)
			{
				case 0: spawn.boostNormalSpawn1(); break;
				case 1: spawn.boostNormalSpawn2(); break;
				case 2: spawn.boostNormalSpawn3(); break;
				default: spawn.boostNormalSpawn4(); break;
			}
			if (i == 4) spawn.SecretKeySpawn();
			yield return new WaitForSeconds(beat);
		}

		// Jetpack.
		spawn.FlappyPower();
		yield return new WaitForSeconds(beat);
		for (int i = 0; i < 12; i++)
		{
			Beat(i);
			switch (i % 4)
			{
				case 0: spawn.FlappySpawn1(); break;
				case 1: spawn.FlappySpawn3(); break;
				case 2: spawn.FlappySpawn2(); break;
				default: spawn.FlappySpawn4(); break;
			}
			yield return new WaitForSeconds(beat);
		}

		// On foot to the end.
		spawn.normalPower();
		yield return new WaitForSeconds(beat);
		for (int i = 0; i < 14; i++)
		{
			Beat(i);
			switch (i % 4)
			{
				case 0: spawn.bolderSpawn2(); break;
				case 1: spawn.spikeSpawn(); break;
				case 2: spawn.spikeDropSpawn(); break;
				default: spawn.spike2Spawn(); break;
			}
			if (i == 7) spawn.SecretDemonKeySpawn();
			yield return new WaitForSeconds(beat);
		}
		// Two empty beats let the last obstacles pass before the end trigger comes in.
		Beat(0);
		yield return new WaitForSeconds(beat * 2);
		CameraAnim.Play("CameraAnimMain");
		spawn.EndLevelSpawn();
	}

	/// <summary>
	/// The look of step i: background pulse, a camera clip, and outside practice a particle colour
	/// with its matching gradient, cycling through five.
	/// </summary>
	void Beat(int i)
	{
		BackgroundAnim.Play();
		CameraAnim.Play(i % 4 == 0 ? "CameraTiltUp1" : i % 4 == 1 ? "CameraTiltDown1" : i % 4 == 2 ? "CameraZoom1" : "CameraAnimMain");
		if (DashPlayer.inPractice) return;
		MainGradientScript gradient = MAINgameObject.GetComponent<MainGradientScript>();
		switch (i % 5)
		{
			case 0: mainParticles.startColor = blueColor; gradient.BlueGradient(); break;
			case 1: mainParticles.startColor = purpleColor; gradient.PurpleGradient(); break;
			case 2: mainParticles.startColor = greenColor; gradient.GreenGradient(); break;
			case 3: mainParticles.startColor = redColor; gradient.RedGradient(); break;
			default: mainParticles.startColor = whiteColor; gradient.AquaGradient(); break;
		}
	}
}
