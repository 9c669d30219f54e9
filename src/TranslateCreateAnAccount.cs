/*
 * Sets the "Create An Account" heading on a UI Text in the language stored as an integer under the
 * "English" PlayerPrefs key. Because the work runs in OnEnable, the text is re-read every time the
 * object is activated, so a changed setting shows up on the next activation.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateCreateAnAccount : MonoBehaviour
{
    /// <summary>
    /// Heading label; it must be assigned before the object is first enabled.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void OnEnable()
    {
        // A never-saved key reads as 0, which selects the English heading.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Create An Account";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Crear una Cuenta";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Créer un Compte";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Crea un Account";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Crie sua Conta";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Krijo një Llogari";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 reuses the index 1 heading.
            txt.text = "Crear una Cuenta";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Создать Аккаунт";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "계정 생성 ";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 keep the previous heading.
            txt.text = "创建账号";
        }
    }

}
