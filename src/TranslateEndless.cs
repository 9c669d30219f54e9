/*
 * Shows the localized name of the endless mode on a UI Text, chosen by the integer under the
 * "English" PlayerPrefs key. Start applies it once, and Translate is public for refreshing after a
 * language change.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateEndless : MonoBehaviour
{
    /// <summary>
    /// Label target; it must be linked in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        Translate();
    }

    public void Translate()
    {
        // With no saved key, GetInt returns 0 and the label reads "ENDLESS".
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "ENDLESS";

        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "INTERMINABLE";

        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            // Indexes 1, 2 and 6 all set the same word.
            txt.text = "INTERMINABLE";

        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "INFINITO";

        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "SEM FIM";

        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "E PAFUND";

        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "INTERMINABLE";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "БЕСКОНЕЧНЫЙ";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "끝없는";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Any value outside 0 to 9 keeps the current label.
            txt.text = "无限";
        }
    }

}
