/*
 * Writes a song-selection prompt into a UI Text, choosing the string by the integer saved under
 * the PlayerPrefs key "English". It runs at Start and whenever Translate is invoked.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSelectASong : MonoBehaviour
{
	/// <summary>
	/// Prompt label, which must be linked in the Inspector before the component starts.
	/// </summary>
	public Text txt;
	void Start ()
    {
        Translate();
    }
    /// <summary>
    /// Public so the prompt can be refreshed after the saved index changes.
    /// </summary>
    public void Translate()
    {
        // The key is read again in each condition. A value of 3 passes through the first three
        // checks to the fourth string, while values below 0 or above 9 keep the prompt as it
        // stands.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Select A Song";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Elegir una Canción";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Sélectionner une Chanson";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Selezionare un Brano";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Selecione uma Música";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Zgjedh nje Muzik";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Elige una Canción";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Выбрать песню";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "음악 선택";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "选择音乐";
        }
    }
}
