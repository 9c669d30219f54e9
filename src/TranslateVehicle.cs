/*
 * Sets the label at start from the saved English index, with one fixed string for each value 0 to
 * 9.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateVehicle : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
	{
	    // Several indices share a string (0 and 2; 1, 4 and 6). An absent key reads as 0, and
	    // values outside 0 to 9 keep the scene's text.
	    if (PlayerPrefs.GetInt("English") == 0)
	    {
	        txt.text = "Mode";
	    }

	    if (PlayerPrefs.GetInt("English") == 1)
	    {
	        txt.text = "Modo";
	    }

	    if (PlayerPrefs.GetInt("English") == 2)
	    {
	        txt.text = "Mode";
	    }

	    if (PlayerPrefs.GetInt("English") == 3)
	    {
	        txt.text = "Modalità";
	    }

	    if (PlayerPrefs.GetInt("English") == 4)
	    {
	        txt.text = "Modo";
	    }

	    if (PlayerPrefs.GetInt("English") == 5)
	    {
	        txt.text = "Mënyrë";
	    }

	    if (PlayerPrefs.GetInt("English") == 6)
	    {
	        txt.text = "Modo";
	    }

	    if (PlayerPrefs.GetInt("English") == 7)
	    {
	        txt.text = "Режим";
	    }

	    if (PlayerPrefs.GetInt("English") == 8)
	    {
	        txt.text = "방법";
	    }

	    if (PlayerPrefs.GetInt("English") == 9)
	    {
	        txt.text = "模式";
	    }

    }
	
}
