/*
 * Sets the placeholder-style "Description (optional)" label on a UI Text once in Start, using the
 * integer under the "English" PlayerPrefs key to pick the language. A language change after Start
 * does not reach this instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateDescriptionOptional : MonoBehaviour
{
    /// <summary>
    /// Label to overwrite; it must be assigned in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        // An unsaved key reads as 0, which picks the English label.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Description (optional)";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Descripción (opcional)";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Description (facultatif)";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Descrizione (facoltativa)";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Descrição (opcional)";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Përshkrim (Opsional)";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 sets the same label as index 1.
            txt.text = "Descripción (opcional)";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Описание (необязательно)";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "설명 선택 사항";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 leave the label unchanged.
            txt.text = "描述可选";
        }
    }

}
