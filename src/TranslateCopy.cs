/*
 * Sets the caption for a copy action on a UI Text in the language chosen by the integer saved
 * under the "English" PlayerPrefs key. Start applies it once, and TranslateFunc can be called
 * again to refresh it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateCopy : MonoBehaviour
{
    /// <summary>
    /// The caption to overwrite; assign it in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        TranslateFunc();
    }

    /// <summary>
    /// Public so a language switch can relabel the caption without restarting the component.
    /// </summary>
    public void TranslateFunc()
    {
        // A missing key reads as 0, so "Copy" is the default.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Copy";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Dupdo";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Copie";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Copia";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Cópia";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Kopje";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 shows the same word as index 1.
            txt.text = "Dupdo";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "копия";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "부";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 keep the existing caption.
            txt.text = "复制";
        }
    }

}
