/*
 * Sets a "resend email" caption once at Start from the integer saved under the "English"
 * preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateResendEmail : MonoBehaviour
{
    /// <summary>
    /// Label that receives the caption; set in the Inspector.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Values 1, 4 and 6 share one string, while 7 and 8 include a line break and span two
        // lines; a missing key reads as 0, and values past 9 change nothing.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Resend email";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Reenviar email";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Ré-envoyer l'email";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Rinvia l'e-mail";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Reenviar email";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Ridërgo email";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Reenviar email";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "отправить по\nэлектронной почте";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "이메일을\n다시 보내라";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "重发电子邮件";
    }
}
