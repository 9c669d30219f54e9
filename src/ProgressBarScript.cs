using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Progress bar of the built-in levels, on the MainCanvas-tagged object. It advances one step per
/// second against levelLength, the level's running time in seconds, so DashPlayer can save the best
/// percentage when the player is hit.
/// </summary>
public class ProgressBarScript : MonoBehaviour
{
	public Slider slider;
	public static int percentComplete;

	/// <summary>
	/// Seconds from the level's start to its end trigger; set per level on the component.
	/// </summary>
	public float levelLength = 100f;

	private float percentFloat;
	private float counter;

	public GameObject thisObject;

	public Text txt;

	private Vector3 originalPosition;

	void Start()
	{
		// The static value survives the reload after a death, so each run starts again from 0.
		percentComplete = 0;
		counter = 0;
		slider.maxValue = levelLength;
		slider.value = 0;
		txt.text = "0%";
		originalPosition = thisObject.transform.localPosition;
		ButtonProgress();
		StartCoroutine(CalculateProgress());
	}

	/// <summary>
	/// Applies the saved "showprogressbar" option. When hidden, the bar is moved far off-screen
	/// rather than deactivated, so it keeps counting.
	/// </summary>
	public void ButtonProgress()
	{
		thisObject.transform.localPosition = PlayerPrefs.GetInt("showprogressbar") == 1 ?
			originalPosition : new Vector3(-5000f, -5000f, -5000f);
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so the bar stops while the game is paused. Example: with
	/// levelLength 100, the bar shows 25% after 25 s.
	/// </summary>
	IEnumerator CalculateProgress()
	{
		while (true)
		{
			slider.value = counter;
			yield return new WaitForSeconds(1f);
			counter = counter + 1;
			// Capped at 99: only the level's end trigger saves 100.
			percentFloat = Mathf.Min((counter / levelLength) * 100, 99);
			percentComplete = (int)percentFloat;
			txt.text = percentComplete.ToString() + "%";
		}
	}
}
