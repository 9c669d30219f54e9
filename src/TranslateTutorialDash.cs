/*
 * Sets the label at start from the saved English index, with strings for values 0 to 4 only; an
 * absent key gives 0, while any other value leaves the scene text in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTutorialDash : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
	{
	    if (PlayerPrefs.GetInt("English") == 0)
	    {
	        txt.text = "Hold to Avoid Obstacles";
	    }

	    if (PlayerPrefs.GetInt("English") == 1)
	    {
	        txt.text = "Como Evitar Obstáculos";
	    }

	    if (PlayerPrefs.GetInt("English") == 2)
	    {
	        txt.text = "Tenere éviter les obstacles ";
	    }

	    if (PlayerPrefs.GetInt("English") == 3)
	    {
	        txt.text = "Come evitare gli obstacoli";
	    }

	    if (PlayerPrefs.GetInt("English") == 4)
	    {
	        txt.text = "Segure para Evitar";
	    }

    }
	
}
