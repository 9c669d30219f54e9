/*
 * Localizes a two-line "next level" button caption once at Start from the integer stored under the
 * "English" key, using the line break inside each string to split the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateNextLevel : MonoBehaviour
{
    /// <summary>
    /// Label that receives the caption.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // A missing key returns 0, so the first branch is the default; a stored 10 or a negative
        // value matches nothing and the label keeps its text.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Next\nLevel";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Siguiente\nNivel";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Niveau\nSuivant";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Livello\nSuccessivo";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Próximo\nNível";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Niveli\nTjeter";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Siguiente\nNivel";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "Следующий\nYровень";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "다음\n레벨";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "下一级";
    }
}
