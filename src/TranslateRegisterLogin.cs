/*
 * Sets a "register or login" prompt in the language picked by the "English" preference, and runs
 * again every time the object is enabled, so reopening it shows the current setting.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateRegisterLogin : MonoBehaviour
{
    /// <summary>
    /// Label to overwrite.
    /// </summary>
    public Text txt;
    void OnEnable()
    {
        // Values 4, 6 and 7 contain a line break and split the prompt over two lines; values
        // outside 0 to 9 leave the label unchanged.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "REGISTER or LOGIN";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "REGISTRARSE o ENTRAR";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "REGISTRER OU LOGIN";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "REGISTRATI O ACCEDI";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "REGISTRE-SE\nou LOGUE-SE";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Regjistrohu ose Kyçu";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Registrar\no Iniciar Sesión";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "ЗАРЕГИСТРИРОВАТЬСЯ\nили ВОЙТИ";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "회원가입 혹은 로그인";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "注册或登录";
    }
}
