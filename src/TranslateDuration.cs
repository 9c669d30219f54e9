/*
 * Localizes a "Duration" label on a UI Text from the integer saved under the "English" PlayerPrefs
 * key. Start applies it once, and Translate can be called again to follow a language change.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateDuration : MonoBehaviour
{
    /// <summary>
    /// Label target; link it in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        Translate();
    }

    /// <summary>
    /// Public so a settings screen can refresh the label immediately after the language is
    /// switched.
    /// </summary>
    public void Translate()
    {
        // GetInt gives 0 for a missing key, so English is the default.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Duration";

        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Duración";

        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Durée";

        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Durata";

        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Duração";

        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Kohëzgjatje";

        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 repeats the index 1 word.
            txt.text = "Duración";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Продолжительность";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "지속";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Other values keep the existing text.
            txt.text = "持续时间";
        }

    }
}
