/*
 * Chooses the label's text at start from the saved English index, one fixed string per value 0 to
 * 9.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTrophySound : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
	{
	    // Each if rereads PlayerPrefs and only the equal value assigns; with no key the index is
	    // 0, and with an index above 9 or below 0 nothing is assigned.
	    if (PlayerPrefs.GetInt("English") == 0)
	    {
	        txt.text = "Trophy Sound";
	    }

	    if (PlayerPrefs.GetInt("English") == 1)
	    {
	        txt.text = "Sonido Trofeo";
	    }

	    if (PlayerPrefs.GetInt("English") == 2)
	    {
	        txt.text = "Son Trophée";
	    }

	    if (PlayerPrefs.GetInt("English") == 3)
	    {
	        txt.text = "Trofeo Suono";
	    }

	    if (PlayerPrefs.GetInt("English") == 4)
	    {
	        txt.text = "Som Troféu";
	    }

	    if (PlayerPrefs.GetInt("English") == 5)
	    {
	        txt.text = "Zëri i Trofeve";
	    }

	    if (PlayerPrefs.GetInt("English") == 6)
	    {
	        txt.text = "Sonido de Trofeos";
	    }

	    if (PlayerPrefs.GetInt("English") == 7)
	    {
	        txt.text = "звук трофеев";
	    }

	    if (PlayerPrefs.GetInt("English") == 8)
	    {
	        txt.text = "트로피 사운드";
	    }

	    if (PlayerPrefs.GetInt("English") == 9)
	    {
	        txt.text = "奖杯声音";
	    }
    }
}
