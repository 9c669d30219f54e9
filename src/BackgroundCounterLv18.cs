/*
 * Runs an endless four-step visual cycle, started from Awake. Each step replays the top and
 * background animations, plays a camera clip and "FadeOutQuickIn", and sets a new particle start
 * color. Three of the steps also switch the gradient on MAINgameObject's MainGradientScript. The
 * waits add up to 2.1 + 2.2 + 2.2 + 2.2 = 8.7 seconds per pass.
 */
using UnityEngine;
using System.Collections;

public class BackgroundCounterLv18 : MonoBehaviour {
    public Animation BackgroundAnim;
    public ParticleSystem mainParticles;
    public GameObject MAINgameObject;
    public Animation mainAnim;
    public Animation CameraAnim;
    public Animation topAnim;
    /// <summary>
    /// All five colors default to red, so every step's particles stay red unless these fields are
    /// set on the component.
    /// </summary>
    public Color blueColor = Color.red; 
    public Color greenColor = Color.red;
    public Color yellowColor = Color.red;
    public Color redColor = Color.red;
    public Color purpleColor = Color.red;

    void Awake() {
        StartCoroutine(WaveEnum());
    }

    private IEnumerator WaveEnum() {
        while (true) {
            topAnim.Play();
            CameraAnim.Play("CameraWubWub3");
            mainParticles.startColor = redColor;
            BackgroundAnim.Play();
            mainAnim.Play("FadeOutQuickIn");
            yield return new WaitForSeconds(2.1f);
            topAnim.Play();
            CameraAnim.Play("CameraTiltUpQuick");
            mainParticles.startColor = purpleColor;
            MAINgameObject.GetComponent<MainGradientScript>().BlueGradient();
            BackgroundAnim.Play();
            mainAnim.Play("FadeOutQuickIn");
            yield return new WaitForSeconds(2.2f);
            topAnim.Play();
            CameraAnim.Play("CameraTiltUpQuick2");
            mainParticles.startColor = greenColor;
            BackgroundAnim.Play();
            MAINgameObject.GetComponent<MainGradientScript>().RedGradient();
            mainAnim.Play("FadeOutQuickIn");
            yield return new WaitForSeconds(2.2f);
            topAnim.Play();
            CameraAnim.Play("CameraTiltUpQuick");
            mainParticles.startColor = blueColor;
            BackgroundAnim.Play();
            mainAnim.Play("FadeOutQuickIn");
            MAINgameObject.GetComponent<MainGradientScript>().GreenGradient();
            yield return new WaitForSeconds(2.2f);
            // YellowGradient runs after the last wait, and the loop then restarts in the same
            // frame, running the first step before the next yield.
            MAINgameObject.GetComponent<MainGradientScript>().YellowGradient();
        }
    }
}
