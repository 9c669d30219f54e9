/*
 * Sets a UI Text to a reset label chosen by the integer stored under the PlayerPrefs key
 * "English". It runs once at Start and again whenever TranslateFunc is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateReset : MonoBehaviour
{
	/// <summary>
	/// The label that gets rewritten; it must be assigned in the Inspector before Start runs.
	/// </summary>
	public Text txt;
	void Start()
    {
        TranslateFunc();
    }
    /// <summary>
    /// Public so other code can refresh the label after the stored index changes.
    /// </summary>
    public void TranslateFunc()
    {
        // A missing key reads as 0, so the first branch applies. Values outside 0 to 9 match no
        // branch and keep the current text; a stored 5, for example, gives "Rivendos".
        if(PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Reset";
        }
        else if(PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Reiniciar";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Réinitialiser";
        }
        else if(PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Reset";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Reiniciar";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Rivendos";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Reiniciar";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "сброс";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "다시 놓기";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "重启";
        }
    }
}
