/*
 * Exposes four public methods, each putting one of four textures into this renderer's _MainTex
 * slot. Every call is ignored while TSPlayer.inPractice is true, so the background stays as it was
 * during practice.
 */
using UnityEngine;

public class ChangingBackground : MonoBehaviour
{
    public Texture whiteTex;
    public Texture blackTex;
    public Texture redTex;
    public Texture purpleTex;

    public void whiteBackground()
    {
        if (!TSPlayer.inPractice)
        {
            // Reading Renderer.material gives this renderer its own material copy, so other
            // objects sharing the material keep their texture.
            GetComponent<Renderer>().material.SetTexture("_MainTex", whiteTex);
        }
    }

    public void redBackground()
    {
        if (!TSPlayer.inPractice)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", redTex);
        }
    }

    public void purpleBackground()
    {
        if (!TSPlayer.inPractice)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", purpleTex);
        }
    }

    public void blackBackground()
    {
        if (!TSPlayer.inPractice)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", blackTex);
        }
    }
}
