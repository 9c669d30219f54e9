/*
 * Sets a UI label to a two-line "new account" caption chosen by the integer stored under the
 * "English" preference, and applies it again every time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateNewAccount : MonoBehaviour
{
    /// <summary>
    /// Label to overwrite; assigned in the Inspector.
    /// </summary>
    public Text txt;
    void OnEnable()
    {
        // An unset key reads as 0 and gives the first string; 1 and 6 give the same text; values
        // outside 0 to 9 leave the label's existing text untouched.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "New\nAccount";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Nueva\nCuenta";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Nouveau\nCompte";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Nuovo\nAccount";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Nova\nConta";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Llogari\ne Re";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Nueva\nCuenta";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "Новый\nАккаунт";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "새 계정";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "新账号";
    }
}
