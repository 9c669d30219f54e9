/*
 * Shows a load caption on a UI Text, chosen by the integer saved under the PlayerPrefs key
 * "English". Start sets it once, and the public Translate can set it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSaved : MonoBehaviour
{
	/// <summary>
	/// Label to overwrite; wire it in the Inspector.
	/// </summary>
	public Text txt;
	void Start ()
    {
        Translate();
    }
    /// <summary>
    /// Re-reads the preference on each call, so calling it after a change updates the caption.
    /// </summary>
    public void Translate()
    {
        // Indices 1, 4 and 6 all yield the same word. An absent key counts as 0, and any value
        // past 9 leaves the text unchanged.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Load";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Carga";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Charge";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Caricare";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Carga";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Ngarkesë";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Carga";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "нагрузка";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "하중";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "加载";
        }
    }
}
