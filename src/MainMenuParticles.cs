/*
 * Cycles the start color of mainParticles through five Inspector colors, holding each for two
 * seconds. One full round therefore takes ten seconds and then repeats for as long as the
 * coroutine runs.
 */
using UnityEngine;
using System.Collections;

public class MainMenuParticles : MonoBehaviour {

    public ParticleSystem mainParticles;

    /// <summary>
    /// All five colors default to red, so the cycle shows no visible change until they are set in
    /// the Inspector.
    /// </summary>
    public Color blueColor = Color.red;
    public Color greenColor = Color.red;
    public Color yellowColor = Color.red;
    public Color redColor = Color.red;
    public Color purpleColor = Color.red;

    // Use this for initialization
    void Start() {

        StartCoroutine(LoopColors());

    }

    IEnumerator LoopColors() {

        // The loop never exits on its own; Unity stops the coroutine along with this component's
        // object. Only particles emitted after each change take the new color.
        while (true) {

            mainParticles.startColor = blueColor;
            yield return new WaitForSeconds(2f);
            mainParticles.startColor = greenColor;
            yield return new WaitForSeconds(2f);
            mainParticles.startColor = yellowColor;
            yield return new WaitForSeconds(2f);
            mainParticles.startColor = redColor;
            yield return new WaitForSeconds(2f);
            mainParticles.startColor = purpleColor;
            yield return new WaitForSeconds(2f);

        }

    }
}
