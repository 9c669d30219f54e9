/*
 * Labels a featured section on a UI Text in the language stored as an integer under the "English"
 * PlayerPrefs key. Start applies it once, and Translate can be called again so the label follows a
 * language change.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateFeatured : MonoBehaviour
{
    /// <summary>
    /// Label to fill; link it in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        Translate();
    }

    /// <summary>
    /// All checks compare the same stored value, so at most one string is written per call.
    /// </summary>
    public void Translate()
    {
        // GetInt returns 0 for a missing key, so the English word is the fallback.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Featured";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Destacados";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "En Vedette";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "In Primo Piano";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Destaque";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "i Paraqitur";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 reuses the index 1 word.
            txt.text = "Destacados";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "признакам";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "추천";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 leave the label unchanged.
            txt.text = "特色";
        }

    }

}
