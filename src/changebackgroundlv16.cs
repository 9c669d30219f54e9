/*
 * Cycles the gradient on BackgroundGO through four calls, 0.95 seconds apart, forever, but only
 * outside practice mode; in practice the background is left unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeBackgroundLv16 : MonoBehaviour
{
    public GameObject BackgroundGO;
    // Start is called before the first frame update
    void Start()
    {
        if (!DashPlayer.inPractice)
        {
           
            StartCoroutine(StartEnum());
        }
    }

    IEnumerator StartEnum()
    {
        while (true)
        {
            // GetComponent runs on every call, so BackgroundGO must carry a MainGradientScript.
            // One full cycle takes 4 × 0.95 = 3.8 seconds.
            BackgroundGO.GetComponent<MainGradientScript>().BlueGradient();
            yield return new WaitForSeconds(0.95f);
            BackgroundGO.GetComponent<MainGradientScript>().GreenGradient();
            yield return new WaitForSeconds(0.95f);
            BackgroundGO.GetComponent<MainGradientScript>().YellowGradient();
            yield return new WaitForSeconds(0.95f);
            BackgroundGO.GetComponent<MainGradientScript>().RedGradient();
            yield return new WaitForSeconds(0.95f);

        }

    }
}
