/*
 * Fills a label with a "recent" caption chosen by the integer under the "English" key; Start
 * applies it once, and the public Translate can apply it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateRecentlyPlayed : MonoBehaviour
{
    /// <summary>
    /// Label whose text is set.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        Translate();
    }

    public void Translate()
    {
        // Several values share a string: 1, 6 and 7 give one, and 3 and 4 give another; anything
        // outside 0 to 9 leaves the label alone.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Recent";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Reciente";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Récent";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Recente";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Recente";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "i Fundit";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Reciente";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "Reciente";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "충적세";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "最近";
    }
}
