/*
 * Writes the localized "Free Scale" label into a UI Text according to the integer under the
 * "English" PlayerPrefs key. Start runs TranslateFunc once, and other code can call it again to
 * follow a language change.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateFreeScale : MonoBehaviour
{
    /// <summary>
    /// Label to overwrite; it must be linked in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        TranslateFunc();
    }

    /// <summary>
    /// Each branch compares the same stored value, so one string at most is written per call.
    /// </summary>
    public void TranslateFunc()
    {
        // A missing key reads as 0, selecting "Free Scale".
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Free Scale";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Escala Abierta";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Échelle Ouverte";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Aperto Scala";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Escala Aberta";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Shkalla e Hapur";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 sets the same text as index 1.
            txt.text = "Escala Abierta";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Открытый масштаб";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "열린 척도";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 leave the label unchanged.
            txt.text = "打开秤";
        }
    }

}
