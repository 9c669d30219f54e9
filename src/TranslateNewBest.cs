/*
 * Writes a "new best" caption into a UI label once, in Start, picking one of ten strings by the
 * integer saved under the "English" preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateNewBest : MonoBehaviour
{
    /// <summary>
    /// Target label; it must be set in the Inspector or the matching assignment throws.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Each test reads the preference again; 1 and 6 map to the same text, and any value beyond
        // 0 to 9 keeps the label unchanged.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "NEW BEST";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "NUEVO RECORD";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "NOUVEAU MEILLEUR";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "NUOVO MIGLIORE";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "NOVA MELHOR";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "REKORDI i RI";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "NUEVO RECORD";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "новый рекорд";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "신기록";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "新纪录";
    }
}
