/*
 * Sets an instruction for adding a music line on a UI Text, selected by the integer under the
 * PlayerPrefs key "English". Start applies it, and Translate can apply it again later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTapToAddMusicLine : MonoBehaviour
{
	/// <summary>
	/// Instruction label, which must be assigned in the Inspector.
	/// </summary>
	public Text txt;
	void Start ()
    {
        Translate();
    }
    /// <summary>
    /// Public so the instruction can be refreshed when the stored index changes.
    /// </summary>
    public void Translate()
    {
        // None of these strings contains a line break, so how the longer ones fit depends on the
        // Text component's own wrapping settings. A missing key reads as 0, and values outside 0
        // to 9 leave the text unchanged.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Tap to add Music Line";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Toca para añadir Línea de Música";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Touchez pour ajouter une Ligne de Musique";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Tocca per aggiungere una Linea Musicale";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Toque para adicionar Linha de Música";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Kliko per te shtuar linjen e Muzikes";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Toca para añadir Línea de Música";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Нажмите, чтобы добавить музыкальную линию";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "탭하여 음악 라인 추가";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "点击添加音乐线";
        }
    }
}
