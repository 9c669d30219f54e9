/*
 * Sets the caption of a record button on a UI Text once in Start, picking the word from the
 * integer under the "English" PlayerPrefs key. No public method re-runs the choice, so a later
 * language change does not update this instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateEveryplay : MonoBehaviour
{
    /// <summary>
    /// Caption target; assign it in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        // A missing key reads as 0, giving "Record".
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Record";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Grabar";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            // Index 2 shows the same word as index 0.
            txt.text = "Record";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Disco";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Registro";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Rekord";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 shows the same word as index 1.
            txt.text = "Grabar";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "запись";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "기록";
        }
        else if(PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 leave the caption unchanged.
            txt.text = "记录";
        }

    }
}
