/*
 * Sets a "random" caption once at Start, choosing the string by the integer stored under the
 * "English" preference.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TranslateRandom : MonoBehaviour
{
    /// <summary>
    /// Label to overwrite; it needs an Inspector reference.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Here 1 and 6 give different strings; an unset key behaves as 0, and values outside 0 to
        // 9 keep the label's current text.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Random";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Aleatorio";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Aléatoire";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Casuale";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Aleatório";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "E Rastit";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Al Azar";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "Случайные";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "랜덤";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "随时";
    }
}
