/*
 * Writes the localized "End of Level" label into a UI Text, picked by the integer under the
 * "English" PlayerPrefs key. Start runs TranslateFunc once, and it can be invoked again when the
 * language preference changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateEndOfLevel : MonoBehaviour
{
    /// <summary>
    /// Label to fill; assign it in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        TranslateFunc();
    }

    /// <summary>
    /// Exactly one branch runs for values 0 to 9, and none runs otherwise.
    /// </summary>
    public void TranslateFunc()
    {
        // A never-saved key reads as 0 and selects the English text.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "End of Level";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Fin de Nivel";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Fin de Niveau";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Fine Livello";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Fim de Nível";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Fundi i Nivelit";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 sets the same text as index 1.
            txt.text = "Fin de Nivel";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Конец уровня";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 끝";
        }
        else if(PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 leave the label untouched.
            txt.text = "水平结束";
        }

    }

}
