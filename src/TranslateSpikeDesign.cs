/*
 * Writes a spike-design caption into a UI Text, chosen by the integer stored under the PlayerPrefs
 * key "English". It is set at Start and can be refreshed through Translate.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSpikeDesign : MonoBehaviour
{
	/// <summary>
	/// Caption component that gets overwritten; assign it in the Inspector.
	/// </summary>
	public Text txt;
	void Start ()
    {
        Translate();
    }
    /// <summary>
    /// Reads the preference on every call, so calling it after a change updates the caption.
    /// </summary>
    public void Translate()
    { 
        // An absent key gives 0 and the first string. For a stored 8 the first eight checks fail
        // and the ninth string is set. Out-of-range values skip every branch.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Spike Design";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Diseño de los Pinchos";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Conception de Pic";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Design della Spina";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Pico de Design";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Dizajn Gozhdë";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Diseño de Espinas";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Вид Шипов";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "가시 디자인";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "刺的设计";
        }
        
    }
}
