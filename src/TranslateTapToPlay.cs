/*
 * Sets a play prompt on a UI Text by the integer saved under the PlayerPrefs key "English". This
 * runs at Start and whenever TranslateFunc is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTapToPlay : MonoBehaviour
{
	/// <summary>
	/// Prompt label to rewrite; wire it in the Inspector before Start.
	/// </summary>
	public Text txt;
	void Start()
    {
        TranslateFunc();
    }
    /// <summary>
    /// Public refresh that re-reads the key on each call.
    /// </summary>
    public void TranslateFunc()
    {
        // Zero, which is also what a missing key returns, picks the first prompt, and 1 and 6
        // share the same text. For example, a stored 9 falls through nine checks to the last
        // string, while 10 sets nothing.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Click to Play";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Clic para Jugar";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Appuyer pour Jouer";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Clicca per Giocare";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Clique para Jogar";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Kliko per te Luajtur";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Clic para Jugar";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "нажмите чтобы играть";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "플레이";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "点击来玩";
        }
    }
}
