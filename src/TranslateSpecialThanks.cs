/*
 * Shows a thank-you message on a UI Text, picked once at Start from ten strings by the integer
 * under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSpecialThanks : MonoBehaviour
{
	/// <summary>
	/// Message component, assigned in the Inspector.
	/// </summary>
	public Text txt;
	/// <summary>
	/// The key is read only at Start, so later changes need this component to start again.
	/// </summary>
	void Start ()
	{
        // A missing key returns 0 and the first message. Indices 1 and 6 give different strings,
        // and numbers outside 0 to 9 leave the message untouched.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Thank-you!";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "¡Gracias!";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Merci!";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Grazie!";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Obrigado";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Faleminderit";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "¡Agradecimientos!";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "благодарности";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "감사합니다";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "谢谢您";
        }
    }
}
