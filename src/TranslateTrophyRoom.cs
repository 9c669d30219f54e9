/*
 * Sets the label once at start from the saved English index, using a fixed string for each value 0
 * to 9.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTrophyRoom : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
	{
	    // An absent key reads as 0; a value with no branch leaves the text authored in the scene,
	    // and since Start runs once, a later change to the key is not picked up until this object
	    // starts again.
	    if (PlayerPrefs.GetInt("English") == 0)
	    {
	        txt.text = "Trophy Room";
	    }

	    if (PlayerPrefs.GetInt("English") == 1)
	    {
	        txt.text = "Sala de Trofeos";
	    }

	    if (PlayerPrefs.GetInt("English") == 2)
	    {
	        txt.text = "Salle de trophée";
	    }

	    if (PlayerPrefs.GetInt("English") == 3)
	    {
	        txt.text = "Stanza dei Trofei";
	    }

	    if (PlayerPrefs.GetInt("English") == 4)
	    {
	        txt.text = "Sala dos Troféus";
	    }

	    if (PlayerPrefs.GetInt("English") == 5)
	    {
	        txt.text = "Dhomë e Trofeve";
	    }

	    if (PlayerPrefs.GetInt("English") == 6)
	    {
	        txt.text = "Sala de Trofeos";
	    }

	    if (PlayerPrefs.GetInt("English") == 7)
	    {
	        txt.text = "комната трофеев";
	    }

	    if (PlayerPrefs.GetInt("English") == 8)
	    {
	        txt.text = "트로피 룸";
	    }

	    if (PlayerPrefs.GetInt("English") == 9)
	    {
	        txt.text = "奖杯室";
	    }


    }
}
