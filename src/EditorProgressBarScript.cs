/*
 * Shows elapsed seconds against an expected length as a slider and a percent label. Call
 * SetSliderValues first, then StartCalculatingProgress and StopCalculatingProgress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class EditorProgressBarScript : MonoBehaviour
{

    public Slider slider;
    public GameObject thisObject;
    public Text txt;
    float percentFloat;
    /// <summary>
    /// Static, so every instance writes to the same value.
    /// </summary>
    public static int percentComplete;
    float totalZ, counter;
    bool isRunning;



    public void SetSliderValues(float length)
    {
        slider.maxValue = totalZ = length;
        slider.value = 0;
        counter = 0;
        txt.text = "0%";
    }

    public void StartCalculatingProgress()
    {
        isRunning = true;
        StartCoroutine("CalculateProgress");
    }

    public void StopCalculatingProgress()
    {
        isRunning = false;
        StopCoroutine("CalculateProgress");
    }

    IEnumerator CalculateProgress()
    {
        while (isRunning)
        {
            // The slider gets the count before the one-second wait and the label after it, so the
            // slider trails the label by one tick.
            slider.value = counter;
            yield return new WaitForSeconds(1);

            counter++;
            // With a length of 40, ten ticks give 25%, and Min holds the value at 100 once the
            // count passes the length.
            percentFloat = Mathf.Min((counter / totalZ) * 100, 100);
            percentComplete = (int)percentFloat;
            txt.text = percentComplete + "%";
        }
    }
}
