/*
 * Writes a two-line version label into a UI Text, its second line chosen by the "English"
 * preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameVersionText : MonoBehaviour {

    public Text txt;

	void Start ()
    {
        TranslateFunc();
    }

    /// <summary>
    /// Public so it can be called again after the preference changes; a missing key reads as 0 and
    /// takes the first branch, while values outside 0 to 9 leave the text unchanged.
    /// </summary>
    public void TranslateFunc ()
    {
		if (PlayerPrefs.GetInt ("English") == 0)
		{
			txt.text = "Steam\nVersion";
		}
		else if (PlayerPrefs.GetInt ("English") == 1)
		{
			txt.text = "Steam\nVersión";
		}
		else if (PlayerPrefs.GetInt ("English") == 2)
		{
			txt.text = "Steam\nVersion";
		}
		else if (PlayerPrefs.GetInt ("English") == 3)
		{
			txt.text = "Steam\nVersione";
		}
		else if (PlayerPrefs.GetInt ("English") == 4)
		{
			txt.text = "Steam\nVersão";
		}
		else if (PlayerPrefs.GetInt ("English") == 5)
		{
			txt.text = "Steam\nVersion";
		}
		else if (PlayerPrefs.GetInt ("English") == 6)
		{
			txt.text = "Steam\nVersión";
		}
		else if (PlayerPrefs.GetInt ("English") == 7)
		{
			txt.text = "Steam\nВерсия";
		}
		else if (PlayerPrefs.GetInt ("English") == 8)
		{
			txt.text = "Steam\n번역";
		}
		else if (PlayerPrefs.GetInt ("English") == 9)
		{
			txt.text = "Steam\n版";
		}
    }

}
