/*
 * Sets a "practice" caption once at Start, picking the text by the integer stored under the
 * "English" preference key.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslatePractice : MonoBehaviour
{
    /// <summary>
    /// Label whose text is replaced.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Each value from 0 to 9 has its own string, with 1 and 6 differing only by an accent; an
        // unset key reads as 0, and out-of-range values change nothing.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Practice";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Practica";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Practique";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Pratica";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Prática";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Praktika";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Práctica";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "режим практики";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "연습 모드";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "练习";
    }
}
