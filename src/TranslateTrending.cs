/*
 * At start, replaces the label with one of ten fixed strings picked by the saved English index 0
 * to 9.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTrending : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
	{
	    // The checks are separate ifs on distinct values, so at most one matches; a missing key
	    // reads as 0, and values outside 0 to 9 keep the scene's text. Indices 1 and 6 share a
	    // string.
	    if (PlayerPrefs.GetInt("English") == 0)
	    {
	        txt.text = "Trending";
	    }

	    if (PlayerPrefs.GetInt("English") == 1)
	    {
	        txt.text = "Tendencias";
	    }

	    if (PlayerPrefs.GetInt("English") == 2)
	    {
	        txt.text = "Tendance";
	    }

	    if (PlayerPrefs.GetInt("English") == 3)
	    {
	        txt.text = "In Tendenza";
	    }

	    if (PlayerPrefs.GetInt("English") == 4)
	    {
	        txt.text = "Tendência";
	    }

	    if (PlayerPrefs.GetInt("English") == 5)
	    {
	        txt.text = "E Modës";
	    }

	    if (PlayerPrefs.GetInt("English") == 6)
	    {
	        txt.text = "Tendencias";
	    }

	    if (PlayerPrefs.GetInt("English") == 7)
	    {
	        txt.text = "Популярные";
	    }

	    if (PlayerPrefs.GetInt("English") == 8)
	    {
	        txt.text = "트렌딩";
	    }

	    if (PlayerPrefs.GetInt("English") == 9)
	    {
	        txt.text = "趋势";
	    }
    }
}
