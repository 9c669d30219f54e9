/*
 * Shows the localized "Decoration Colors" heading on a UI Text, selected by the integer under the
 * "English" PlayerPrefs key. Start calls Translate once, and Translate is public so the heading
 * can be refreshed after the language changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateDecorationColors : MonoBehaviour
{
    /// <summary>
    /// Heading target; assign it in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        Translate();
    }

    /// <summary>
    /// Each comparison reads the same stored value, so at most one branch sets the text.
    /// </summary>
    public void Translate()
    {
        // A missing key reads as 0, giving the English heading.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Decoration Colors";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Colores de Decoración";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Décoration Couleurs";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Decorazione Colori";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Cores da Decoração";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Ngjyrat e Dekorimit";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 reuses the index 1 heading.
            txt.text = "Colores de Decoración";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Украшение Цвета";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "장식 색상";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 keep the current text.
            txt.text = "装饰颜色";
        }
    }

}
