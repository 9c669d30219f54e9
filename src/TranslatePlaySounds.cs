/*
 * Localizes a "play sound" label once at Start, picking the string by the integer stored under the
 * "English" preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslatePlaySounds : MonoBehaviour
{
    /// <summary>
    /// Label that receives the caption.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Here 1 and 6 give different strings; an unset key behaves as 0, and values outside 0 to
        // 9 keep the current text.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Play Sound";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Reproducir sonido";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Jouer Son";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Riprodurre l'audio";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Tocar Música";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Zëri i Startit";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Escuchar Sonido";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "проиграть звук";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "플레이 사운드";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "开始声音";
    }
}
