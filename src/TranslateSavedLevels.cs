/*
 * Puts a saved-levels heading on a UI Text, selected by the integer under the PlayerPrefs key
 * "English". It is applied at Start and whenever TranslateFunc is called again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSavedLevels : MonoBehaviour
{
	/// <summary>
	/// Heading component to rewrite; it must be assigned before Start.
	/// </summary>
	public Text txt;
	void Start()
    {
        TranslateFunc();
    }
    /// <summary>
    /// Public entry point for refreshing the heading after the stored index is changed elsewhere.
    /// </summary>
    public void TranslateFunc() 
    {
        // A missing key yields 0 and the first heading. For example, 6 skips six checks and sets
        // the same text as 1. Numbers beyond 9 change nothing.
        if(PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Saved Levels";
        }
        else if(PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Niveles Guardados";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Niveaux Enregistrés";
        }
        else if(PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Livelli Salvati";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Níveis Salvos";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Nivele të Ruajtura";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Niveles Guardados";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "сохраненные уровни";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "저장된 레벨";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "保存的水平";
        }
    }
}
