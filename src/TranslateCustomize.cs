/*
 * Labels a customize option on a UI Text in the language given by the integer under the "English"
 * PlayerPrefs key. The choice runs only in Start, with no public method, so only a newly started
 * instance picks up a changed language.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateCustomize : MonoBehaviour
{
    /// <summary>
    /// Label to fill; assign it in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        // GetInt defaults to 0 for a missing key, so the English word is the fallback.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Customize";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Personalizar";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Personnaliser";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Personalizzare";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Customizar";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Rregullim";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Personalización";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "настроить";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "커스터마이즈";
        }
        else if(PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 leave the label unchanged.
            txt.text = "自定义";
        }
    }

}
