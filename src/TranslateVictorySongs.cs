/*
 * Sets the label at start from the saved English index, with a fixed string for each value 0 to 9.
 */
using UnityEngine;
using UnityEngine.UI;


public class TranslateVictorySongs : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
	{
	    // The ifs run in sequence but compare against distinct values, so only one assigns; a
	    // missing key reads as 0, and any other value leaves the text placed in the scene. Indices
	    // 1 and 6 share a string.
	    if (PlayerPrefs.GetInt("English") == 0)
	    {
	        txt.text = "Victory Songs";
	    }

	    if (PlayerPrefs.GetInt("English") == 1)
	    {
	        txt.text = "Canciónes de Victoria";
	    }

	    if (PlayerPrefs.GetInt("English") == 2)
	    {
	        txt.text = "Chansons de Victoire";
	    }

	    if (PlayerPrefs.GetInt("English") == 3)
	    {
	        txt.text = "Canti di Vittoria";
	    }

	    if (PlayerPrefs.GetInt("English") == 4)
	    {
	        txt.text = "Música de vitória";
	    }

	    if (PlayerPrefs.GetInt("English") == 5)
	    {
	        txt.text = "Muzika e Fitores";
	    }

	    if (PlayerPrefs.GetInt("English") == 6)
	    {
	        txt.text = "Canciónes de Victoria";
	    }

	    if (PlayerPrefs.GetInt("English") == 7)
	    {
	        txt.text = "звуки победы";
	    }

	    if (PlayerPrefs.GetInt("English") == 8)
	    {
	        txt.text = "승리 사운드";
	    }

	    if (PlayerPrefs.GetInt("English") == 9)
	    {
	        txt.text = "胜利音乐";
	    }
    }
}
