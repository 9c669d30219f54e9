/*
 * Sets the label from the saved English index at start and exposes the same logic publicly so it
 * can run again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateVolume : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
	{
        Translate();
	}

    /// <summary>
    /// Public so a caller can refresh the label after the key changes, since Start runs only once.
    /// A missing key gives 0; values outside 0 to 9 leave the text as it was.
    /// </summary>
    public void Translate()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Volume";
        }

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Volumen";
        }

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Le Volume";
        }

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Volume";
        }

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Volume";
        }

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Vëllim";
        }

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Volumen";
        }

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "объем";
        }

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "음량";
        }

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "卷";
        }
    }
}
