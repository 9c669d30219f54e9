/*
 * Drives a progress slider and percent label for a level run by counting whole seconds against a
 * length given to SetSliderValues. StartCalculatingProgress and StopCalculatingProgress start and
 * stop the one-second tick. The last percentage is kept in a static field for other scripts.
 * Hiding moves the object far off screen rather than deactivating it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DownloadedLevelProgressBarScript : MonoBehaviour 
{
	public Slider slider;
	public static int percentComplete;

	private float percentFloat; 
	private float totalZ; 
	private float counter;
	private bool isRunning;
	private bool showProgressBar;	

	public GameObject thisObject;

	public Text txt; 

    private Vector3 originalPosition;

	/// <summary>
	/// Applies the stored flag; ToggleAppearance only records it, so this call makes the change
	/// visible.
	/// </summary>
	public void ButtonProgress()
	{
		thisObject.transform.localPosition = showProgressBar ? 
			originalPosition : new Vector3(-5000f, -5000f, -5000f);
	}


	void Start()
	{
        originalPosition = thisObject.transform.localPosition;
		showProgressBar = PlayerPrefs.GetInt("showprogressbar") == 1;
		if(!showProgressBar)
		{
         	thisObject.transform.localPosition = new Vector3(-5000f, -5000f, -5000f);
		}
	}

	public void ToggleAppearance(bool active)
	{
		this.showProgressBar = active;
	}


	public void SetSliderValues(float length)
	{
		totalZ = slider.maxValue = length; 
		slider.value = 0;
		counter = 0;
		txt.text = "0%";
		slider.GetComponent<Animation>().Stop();
		slider.GetComponent<CanvasGroup>().alpha = 1;
		slider.gameObject.SetActive(true);
	}
		
	public void StartCalculatingProgress()
	{
		isRunning = true;
		// Started by name so that StopCoroutine with the same string can stop it.
		StartCoroutine("CalculateProgress");
	}

	public void StopCalculatingProgress()
	{
		isRunning = false;
		StopCoroutine("CalculateProgress");
	}
	

	void OnDestroy()
	{
		StopCalculatingProgress();
	}

    IEnumerator CalculateProgress()
	{ 
		while(isRunning)
		{
			slider.value = counter;
			yield return new WaitForSeconds(1f);
			counter = counter+1;
			// Example: a length of 50 after 10 ticks gives 20%. The label stops changing from 100%
			// on, while percentComplete keeps rising.
			percentFloat = (counter/totalZ) * 100;
			percentComplete = (int) percentFloat;
			if(percentComplete < 100)
			{
				txt.text = percentComplete.ToString() + "%";
			}
		}
	}
}
