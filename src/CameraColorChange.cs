/*
 * Runs one timed coroutine from Awake that waits about 54.8 seconds, then sets the camera
 * background to red, purple and white 0.2 seconds apart, and finally to blue 2.15 seconds later.
 * The colors are inspector fields that all default to red, so any field left unedited gives a red
 * background at its step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraColorChange : MonoBehaviour
{
    public Color whiteColor = Color.red;
    public Color blackColor = Color.red;
    public Color blueColor = Color.red;
    public Color greenColor = Color.red;
    public Color redColor = Color.red;
    public Color purpleColor = Color.red;

    /// <summary>
    /// Starting in Awake begins the countdown when the object loads rather than at its first frame.
    /// </summary>
    void Awake()
    {
        StartCoroutine(ColorChangeStart());
    }

    IEnumerator ColorChangeStart()
    {
        // These delays add up to 54.8 seconds of scaled game time: 1.75 here, 39.25 over the
        // following 23 waits, then eight waits of 1.725 (13.8). Changing any one of them shifts
        // every color step after it.
        yield return new WaitForSeconds(1.75f);

        yield return new WaitForSeconds(1.75f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.65f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.75f);
        yield return new WaitForSeconds(1.8f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.65f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.75f);
        yield return new WaitForSeconds(1.65f);
        yield return new WaitForSeconds(1.65f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.75f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.8f);
        yield return new WaitForSeconds(1.65f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.7f);
        yield return new WaitForSeconds(1.725f);
        yield return new WaitForSeconds(1.725f);
        yield return new WaitForSeconds(1.725f);
        yield return new WaitForSeconds(1.725f);
        yield return new WaitForSeconds(1.725f);
        yield return new WaitForSeconds(1.725f);
        yield return new WaitForSeconds(1.725f);
        yield return new WaitForSeconds(1.725f);

        // Each step calls GetComponent again, so the object must keep a Camera component for the
        // whole run.
        GetComponent<Camera>().backgroundColor = redColor;

        yield return new WaitForSeconds(.2f);

        GetComponent<Camera>().backgroundColor = purpleColor;

        yield return new WaitForSeconds(.2f);

        GetComponent<Camera>().backgroundColor = whiteColor;

        // Blue is set at about 57.35 seconds and stays, because the coroutine ends here.
        yield return new WaitForSeconds(2.15f);

        GetComponent<Camera>().backgroundColor = blueColor;
    }
}
