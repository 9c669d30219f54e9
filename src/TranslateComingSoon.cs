/*
 * Fills a UI Text with a localized "Coming Soon" notice, chosen by the integer under the "English"
 * PlayerPrefs key. Start applies it once, and Translate is public so the label can be refreshed
 * when the language preference is changed.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateComingSoon : MonoBehaviour
{
    /// <summary>
    /// Label that receives the translated notice; it must be linked in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        Translate();
    }

    public void Translate()
    {
        // With no saved preference, GetInt yields 0 and the text is "Coming Soon".
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Coming Soon";

        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Próximamente";

        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Arrive bientôt";

        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "In Arrivo";

        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Em Breve";

        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Vjen se Shpejti";

        }else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 reuses the index 1 text.
            txt.text = "Próximamente";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "В разработке";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "출시 예정";
        }
        else if(PlayerPrefs.GetInt("English") == 9)
        {
            // Out-of-range values leave the label unchanged.
            txt.text = "即将推出";
        }

    }
}
