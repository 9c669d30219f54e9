/*
 * Sets a "preview" caption on a label from the integer saved under "English"; Start applies it
 * once, and the public TranslateFunc lets callers refresh it after the preference changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslatePreview : MonoBehaviour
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
    /// Values 1 and 6 map to the same string; a missing key reads as 0 and picks the first, while
    /// any value outside 0 to 9 leaves the label as it was.
    /// </summary>
    public void TranslateFunc()
    {
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Preview";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Avance";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Aperçu";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Anteprima";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Visualização";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Inspektim";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Avance";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "предварительный просмотр";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "시사";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "预习";
    }
}
