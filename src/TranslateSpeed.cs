/*
 * Sets a speed label on a UI Text from the integer saved under the PlayerPrefs key "English".
 * Start applies it, and Translate applies it again when called.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSpeed : MonoBehaviour
{
	/// <summary>
	/// Speed label to rewrite; it must be wired before Start.
	/// </summary>
	public Text txt;
	void Start ()
    {
        Translate();
    }
    /// <summary>
    /// Public so the label can track a changed stored index.
    /// </summary>
    public void Translate()
    {
        // Indices 1 and 6 give the same word. Zero, including an unset key, chooses the first
        // label, and a value of 11 matches nothing and keeps the old text.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Speed";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Velocidad";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Vitesse";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Velocità";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Rapidez";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Shpejtësi";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Velocidad";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Скорость";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "속도";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "速度";
        }
    }
}
