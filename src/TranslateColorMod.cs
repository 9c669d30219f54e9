/*
 * Writes the localized label for the color-modification option into a UI Text, picking the string
 * by the integer saved under the "English" PlayerPrefs key. Start runs TranslateFunc once, and
 * other code can call it again when the language setting changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateColorMod : MonoBehaviour
{
    /// <summary>
    /// Target label; assign it in the Inspector before Start runs.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        TranslateFunc();
    }

    /// <summary>
    /// Each branch reads the preference again, but within one call the value stays the same, so
    /// exactly one branch runs or none does.
    /// </summary>
    public void TranslateFunc()
    {
        // An unset key reads as 0, which selects "Color Mod".
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Color Mod";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Cambio en Color";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Changement En Couleur";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Cambia Colore";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Modificação a Cores";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Ndryshim Ngjyra";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Cambio de Color";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Цветное Изменение";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "색상 변경";
        }
        else if(PlayerPrefs.GetInt("English") == 9)
        {
            // Any value outside 0 to 9 leaves the current text untouched.
            txt.text = "颜色变化";
        }
    }
}
