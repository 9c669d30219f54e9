/*
 * Localizes a "progress bar" caption at Start, chosen by the integer under the "English"
 * preference, with most strings split over two lines by an embedded line break.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateProgressBar : MonoBehaviour
{
    /// <summary>
    /// Label that receives the caption.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Only the value 9 gives a single-line string, and every value from 0 to 8 includes a line
        // break; a value outside 0 to 9 leaves the label unchanged.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Progress\nBar";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Barra de\nProgreso";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Barre de\nProgression";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Barra di\nAvanzamento";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Barra de\nProgresso";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Tabela e\nArritjes";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Barra de\nProgreso";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "шкала\nпрогресса";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "진행 상황\n표시줄";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "进度栏";
    }
}
