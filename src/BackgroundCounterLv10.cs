/*
 * Runs an endless loop of camera moves, background animation restarts, particle colour changes and
 * gradient switches. Awake starts one coroutine, and each step fires its calls together and then
 * waits. One pass has three 2.6-second beats and then ten 1.3-second beats, so it lasts 3 × 2.6 +
 * 10 × 1.3 = 20.8 seconds before it starts over. The particle colours come from the public Color
 * fields, which are Inspector-assigned and default to Color.red.
 */
using System.Collections;
using UnityEngine;

public class BackgroundCounterLv10 : MonoBehaviour
{
	/// <summary>
	/// Starting the loop here means it begins before the first frame. The coroutine belongs to this
	/// MonoBehaviour, so deactivating or destroying its GameObject stops the cycle.
	/// </summary>
	private void Awake()
	{
		base.StartCoroutine(this.WaveEnum());
	}

	private IEnumerator WaveEnum()
	{
		// The loop never exits. Each yield hands control back to Unity, so the next step runs only
		// once its wait has passed.
		while (true)
		{
			this.CameraAnim.Play("CameraTiltDown1");
			// startColor sets the colour of newly emitted particles, so particles already alive
			// keep their old colour until they die.
			this.mainParticles.startColor = this.purpleColor;
			this.BackgroundAnim.Play();
			yield return new WaitForSeconds(2.6f);
			this.CameraAnim.Play("CameraWubWub2");
			this.mainParticles.startColor = this.blueColor;
			// GetComponent is looked up on every gradient switch. MAINgameObject must carry a
			// MainGradientScript, or this line throws.
			this.MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
			this.BackgroundAnim.Play();
			yield return new WaitForSeconds(2.6f);
			this.CameraAnim.Play("CameraTiltUp1");
			this.mainParticles.startColor = this.purpleColor;
			this.BackgroundAnim.Play();
			this.MAINgameObject.GetComponent<MainGradientScript>().PurpleGradient();
			yield return new WaitForSeconds(2.6f);
			this.CameraAnim.Play("CameraWubWub2");
			this.mainParticles.startColor = this.greenColor;
			this.BackgroundAnim.Play();
			// From this beat on, every step also plays "FadeInOut" on mainAnim, and the waits drop
			// to 1.3 seconds.
			this.mainAnim.Play("FadeInOut");
			this.MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
			yield return new WaitForSeconds(1.3f);
			this.CameraAnim.Play("CameraTiltUp1");
			this.BackgroundAnim.Play();
			this.mainAnim.Play("FadeInOut");
			this.mainParticles.startColor = this.blueColor;
			yield return new WaitForSeconds(1.3f);
			this.CameraAnim.Play("CameraWubWub2");
			this.BackgroundAnim.Play();
			this.mainParticles.startColor = this.purpleColor;
			this.mainAnim.Play("FadeInOut");
			this.MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
			yield return new WaitForSeconds(1.3f);
			this.BackgroundAnim.Play();
			this.CameraAnim.Play("CameraTiltDown1");
			this.mainParticles.startColor = this.blueColor;
			this.mainAnim.Play("FadeInOut");
			yield return new WaitForSeconds(1.3f);
			this.CameraAnim.Play("CameraWubWub2");
			this.BackgroundAnim.Play();
			this.mainParticles.startColor = this.greenColor;
			this.mainAnim.Play("FadeInOut");
			this.MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
			yield return new WaitForSeconds(1.3f);
			this.CameraAnim.Play("CameraTiltUp1");
			this.BackgroundAnim.Play();
			this.mainParticles.startColor = this.blueColor;
			this.mainAnim.Play("FadeInOut");
			yield return new WaitForSeconds(1.3f);
			this.CameraAnim.Play("CameraWubWub2");
			this.mainParticles.startColor = this.greenColor;
			this.BackgroundAnim.Play();
			this.mainAnim.Play("FadeInOut");
			this.MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
			yield return new WaitForSeconds(1.3f);
			this.CameraAnim.Play("CameraTiltDown1");
			this.BackgroundAnim.Play();
			this.mainParticles.startColor = this.purpleColor;
			this.mainAnim.Play("FadeInOut");
			yield return new WaitForSeconds(1.3f);
			this.CameraAnim.Play("CameraWubWub2");
			this.BackgroundAnim.Play();
			this.mainAnim.Play("FadeInOut");
			this.MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
			this.mainParticles.startColor = this.blueColor;
			yield return new WaitForSeconds(1.3f);
			// This is the last beat of a pass; after its wait the while loop goes back to the
			// first step.
			this.CameraAnim.Play("CameraWubWub");
			this.BackgroundAnim.Play();
			this.mainParticles.startColor = this.purpleColor;
			this.mainAnim.Play("FadeInOut");
			yield return new WaitForSeconds(1.3f);
		}
	}

	public Animation BackgroundAnim;

	public ParticleSystem mainParticles;

	public GameObject MAINgameObject;

	public Animation mainAnim;

	public Animation CameraAnim;

	public Color blueColor = Color.red;

	public Color greenColor = Color.red;

	public Color yellowColor = Color.red;

	public Color redColor = Color.red;

	public Color purpleColor = Color.red;

	public Color whiteColor = Color.red;

	public Color blackColor = Color.red;
}
