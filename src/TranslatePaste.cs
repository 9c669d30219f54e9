/*
 * Shows a "paste" caption on a label in the language picked by the "English" integer preference;
 * Start applies it, and the public TranslateFunc can apply it again later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslatePaste : MonoBehaviour
{
    /// <summary>
    /// Label to translate.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        TranslateFunc();
    }

    /// <summary>
    /// With no key saved, the read returns 0 and selects the first string; any value past 9 matches
    /// no branch and the label stays unchanged.
    /// </summary>
    public void TranslateFunc()
    {
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Paste";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Pegar";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Pâte";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Incolla";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Colar";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Ngjit";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Pegar";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "Bставить";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "풀";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "糊";
    }
}
