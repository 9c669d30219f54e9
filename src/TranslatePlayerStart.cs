/*
 * Writes a "player start" caption into a label according to the integer under the "English" key;
 * Start calls TranslateFunc once, and other code may call it again after the setting changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslatePlayerStart : MonoBehaviour
{
    /// <summary>
    /// Label that gets the caption.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        TranslateFunc();
    }

    /// <summary>
    /// Compares the stored value against 0 through 9 in order; 1 and 6 share one string, and a
    /// value outside that range leaves the label untouched.
    /// </summary>
    public void TranslateFunc()
    {
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Player Start";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Inicio del Jugador";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Début du Joueur";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Inizio Giocatore";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Início do Player";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Lojtar Fellimi";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Inicio del Jugador";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "Первый игрок";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "선수 시작";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "玩家开始";
    }
}
