/*
 * Fills a label with an "on start" phrase in the language indexed by the "English" preference;
 * Start does this once, and the public Translate applies it again on demand.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateOnStart : MonoBehaviour
{
    /// <summary>
    /// Label that shows the phrase.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        Translate();
    }

    /// <summary>
    /// Each branch reads the same key again; each value from 0 to 9 maps to one string, and here 1
    /// and 6 give different text, unlike in several sibling scripts.
    /// </summary>
    public void Translate()
    {
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "On Start";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "En el Inicio";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Au Début";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "All'avvio";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "No Começo";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Në Fillim";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "En Inicio";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "При запуске";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "시작";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "开始";
    }
}
