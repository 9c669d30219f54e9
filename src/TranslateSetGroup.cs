/*
 * Writes a set-group caption into a UI Text, picked by the integer stored under the PlayerPrefs
 * key "English". Start sets it, and Translate can be called to set it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSetGroup : MonoBehaviour
{
	/// <summary>
	/// Caption component to rewrite; wire it in the Inspector.
	/// </summary>
	public Text txt;
	void Start ()
    {
        Translate();
    }
    /// <summary>
    /// Re-evaluates the stored index on each call, so it picks up a changed preference.
    /// </summary>
    public void Translate()
    {
        // When the key is absent, GetInt returns 0 and the first caption is shown. Any stored
        // number outside 0 to 9 matches no branch and leaves the caption as it was.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Set Group";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Asigne el Grupo";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Ensemble de Groupe";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Assegnare Gruppo";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Conjunto de Grupo";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Caktojë Grup";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Establece el Grupo";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Назначить группу";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "그룹 지정";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "分配组";
        }
    }
}
