/*
 * Fills an exit confirmation prompt on a UI Text once in Start, in the language given by the
 * integer under the "English" PlayerPrefs key. A language change after Start is not reflected,
 * since nothing re-runs the selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateExitGame : MonoBehaviour
{
    /// <summary>
    /// Prompt label; it must be assigned in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        // An unsaved key reads as 0, selecting the English question.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Exit Game?";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "¿Salir del Juego?";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Jeu de Sortie?";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Gioco di Uscita?";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Sair do Jogo?";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Të Dalë nga Loja?";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 sets the same prompt as index 1.
            txt.text = "¿Salir del Juego?";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "выйти из игры?";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "게임을 종료 하시겠습니까?";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 keep the existing prompt.
            txt.text = "退出游戏？";
        }
    }

}
