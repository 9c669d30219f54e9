/*
 * Puts the localized counter-clockwise label into a UI Text according to the integer stored under
 * the "English" PlayerPrefs key. Start applies it once, and Translate can be re-run when the
 * language preference changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateCounterclockwise : MonoBehaviour
{
    /// <summary>
    /// Label to fill; it must be linked in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        Translate();

    }

    /// <summary>
    /// Only one branch can match per call because every check compares the same stored value.
    /// </summary>
    public void Translate()
    {
        //if languge is English
        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Also shown when the key was never saved, since GetInt then returns 0.
            txt.text = "Counter-Clockwise";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Sinistrórsum";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Dans le Sens Antihoraire";
        }
        else if(PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Antiorario";
        }
        else if(PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Sentido Anti-Horário";
        }
        else if(PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Kundër Akrepave të Sahatit";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 repeats the index 1 text.
            txt.text = "Sinistrórsum";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "против часовой стрелки";
        }
        else if (PlayerPrefs.GetInt("English") ==8)
        {
            txt.text = "반 시계 방향으로";
        }
        else if(PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 leave the label as it was.
            txt.text = "逆时针";
        }

    }

}
