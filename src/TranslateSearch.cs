/*
 * Sets a search label on a UI Text from one of ten strings, chosen by the integer stored under the
 * PlayerPrefs key "English". Start applies it, and Translate reapplies it on demand.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSearch : MonoBehaviour
{
	/// <summary>
	/// Search label to update; assign it in the Inspector.
	/// </summary>
	public Text txt;
	void Start ()
    {
        Translate();
    }
    /// <summary>
    /// Reads the key fresh on every call, so it reflects the current preference.
    /// </summary>
    public void Translate()
    {
        // Zero, including a missing key, picks the first string, and 1 and 6 share one word. A
        // stored 12 matches nothing, so the existing text remains.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Search";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Buscar";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Chercher";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Cerca";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Pesquisa";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Kërkim";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Buscar";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Поиск";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "검색";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "搜索";
        }
    }
}
