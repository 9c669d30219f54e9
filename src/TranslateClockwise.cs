/*
 * Shows the word for clockwise on a UI Text in the language stored as an integer under the
 * "English" PlayerPrefs key. Start fills the label once, and Translate can be called again to
 * refresh it after that setting changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateClockwise : MonoBehaviour
{
    /// <summary>
    /// The label whose text gets replaced; it must be assigned in the Inspector, or setting its
    /// text fails.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        Translate();
            
    }

    public void Translate()
    {
        // GetInt returns 0 for a key that was never saved, so with no saved choice the label shows
        // "Clockwise".
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Clockwise";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Agujas del Reloj";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Dans le Sens Horaire";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Senso Orario";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Sentido Horário";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Të Akrepave të Sahatit";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 sets the same text as index 1.
            txt.text = "Agujas del Reloj";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "По часовой стрелке";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "시계 방향으로";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Values below 0 or above 9 match no branch, so the label keeps whatever text it
            // already had.
            txt.text = "顺时针";
        }
    }

}
