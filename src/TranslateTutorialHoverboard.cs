/*
 * At start, writes one of five fixed strings into the label according to the saved English index 0
 * to 4; a missing key counts as 0, and other values leave the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTutorialHoverboard : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
	{
	    if (PlayerPrefs.GetInt("English") == 0)
	    {
	        txt.text = "Tap to Jump Obstacles";
	    }

	    if (PlayerPrefs.GetInt("English") == 1)
	    {
	        txt.text = "Toca para Saltar Obstáculos";
	    }

	    if (PlayerPrefs.GetInt("English") == 2)
	    {
	        txt.text = "Appuyez pour sauter par dessus les obstacles";
	    }

	    if (PlayerPrefs.GetInt("English") == 3)
	    {
	        txt.text = "Primer per saltare gli obstacoli";
	    }

	    if (PlayerPrefs.GetInt("English") == 4)
	    {
	        txt.text = "Toque em para Saltar";
	    }

    }
}
