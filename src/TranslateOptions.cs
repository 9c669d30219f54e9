/*
 * Sets an "options" caption once at Start, choosing among ten strings by the integer saved under
 * the "English" preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateOptions : MonoBehaviour
{
    /// <summary>
    /// Label to overwrite; it needs an Inspector reference.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Values 0 and 2 give identical text, as do 1 and 6; later changes to the preference are
        // not picked up, because only Start runs this.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Options";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Opciones";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Options";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Opzioni";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Opções";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Opsionet";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Opciones";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "опции";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "옵션";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "选项";
    }
}
