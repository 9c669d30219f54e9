/*
 * Holds the static whiteBool and blackBool flags that ChangeHUDColor and EverywhereImageScript
 * read. Each frame it sets this renderer's texture to match them, and black wins because it is
 * applied last.
 */
using UnityEngine;

public class ColorChangeMat : MonoBehaviour
{
    public static bool whiteBool;
    public static bool blackBool;

    public Texture whiteTex;
    public Texture blackTex;

    void Awake()
    {
        GetComponent<Renderer>().material.color = new Color(0, 0, 0, .5f);

        // Awake resets the shared flags to black each time an instance loads.
        whiteBool = false;
        blackBool = true;
    }

    void Update()
    {
        if (whiteBool)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", whiteTex);
        }

        if (blackBool)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", blackTex);
        }
    }
}
