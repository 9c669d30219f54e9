/*
 * Puts a "normal" caption into a label, chosen by the integer under "English"; Start applies it
 * once, and the public Translate lets other code apply it again after the setting changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateNormal : MonoBehaviour
{
    /// <summary>
    /// Label written by Translate.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        Translate();
    }

    /// <summary>
    /// Can be called at any time, but it only overwrites the text when the stored value is 0 to 9;
    /// for example, 4 gives the same string as 0.
    /// </summary>
    public void Translate()
    {
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "NORMAL";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "NORMAL";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "ORDINAIRE";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "NORMALE";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "NORMAL";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "NORMAL";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "NORMAL";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "НОРМАЛЬНЫЙ";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "표준";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "正常";
    }
}
