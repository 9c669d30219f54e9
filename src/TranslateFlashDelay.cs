/*
 * Localizes the "Flash Delay" label on a UI Text, picked by the integer saved under the "English"
 * PlayerPrefs key. Start calls Translate once, and it can be called again when the language
 * setting changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateFlashDelay : MonoBehaviour
{
    /// <summary>
    /// Label target; assign it in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        Translate();
    }

    /// <summary>
    /// Public so the label can be updated right after a language switch, without a new Start.
    /// </summary>
    public void Translate()
    {
        // With no saved key, GetInt yields 0 and the English label.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Flash Delay";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Retardo de Flash";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Retard de Flash";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Ritardo Flash";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Atraso do Flash";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Vonesa Flash";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 repeats the index 1 text.
            txt.text = "Retardo de Flash";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Задержка срабатывания вспышки";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "플래시 지연";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Other values keep the current label.
            txt.text = "闪光延迟";
        }

    }

}
