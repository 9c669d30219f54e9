/*
 * Captions a label with an "on enter" phrase chosen by the integer stored under "English", applied
 * once in Start and again whenever the public Translate is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateOnEnter : MonoBehaviour
{
    /// <summary>
    /// Label that receives the phrase.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        Translate();
    }

    /// <summary>
    /// An absent key reads as 0 and gives the first phrase; 1 and 6 give the same text; values
    /// outside 0 to 9 change nothing.
    /// </summary>
    public void Translate()
    {
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "On Enter";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "En Entrar";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Su Entrer";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Su Inserisci";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Em Entrar";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Në të Hyrë";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "En Entrar";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "на войти";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "진입하다";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "进入";
    }
}
