/*
 * Localizes a "Create" button caption on a UI Text, using the integer saved under the "English"
 * PlayerPrefs key to pick the word. Start applies it once, and Translate refreshes it on demand.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateCreate : MonoBehaviour
{
    /// <summary>
    /// Caption target; assign it in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        Translate();
    }

    /// <summary>
    /// Can be called after the language setting changes, so the caption updates without waiting for
    /// a new Start.
    /// </summary>
    public void Translate()
    {
        // An unset key gives 0 and the English word.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Create";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Crear";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Créer";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Creare";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Crio";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Krijo";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 sets the same word as index 1.
            txt.text = "Crear";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Создайте";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "제작";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Unmatched values leave the caption unchanged.
            txt.text = "创建";
        }

    }

}
