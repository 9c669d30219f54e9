/*
 * Fills the label at start with the string matching the saved English index, covering values 0 to
 * 4; a missing key yields 0, and for any other value the text set in the scene stays visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTutorialJetpack : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
	{
	    if (PlayerPrefs.GetInt("English") == 0)
	    {
	        txt.text = "Tap to Fly over Obstacles";
	    }

	    if (PlayerPrefs.GetInt("English") == 1)
	    {
	        txt.text = "Toca para Saltar en el Aire/Volar a Través de los Obstáculos";
	    }

	    if (PlayerPrefs.GetInt("English") == 2)
	    {
	        txt.text = "Appuyez sur pour sautée dans les airs/voler à travers les obstacles ";
	    }

	    if (PlayerPrefs.GetInt("English") == 3)
	    {
	        txt.text = "Premi per volare tra gli ostacoli";
	    }

	    if (PlayerPrefs.GetInt("English") == 4)
	    {
	        txt.text = "Toque para Voar";
	    }
    }
}
