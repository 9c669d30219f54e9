/*
 * Labels the game-over sound setting on a UI Text, choosing the string once in Start from the
 * integer under the "English" PlayerPrefs key. There is no public refresh method, so changing the
 * language later does not update an already started instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateDeathSound : MonoBehaviour
{
    /// <summary>
    /// Label to fill; it must be linked in the Inspector.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        // With no saved key, GetInt returns 0 and the English label is used.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Game Over Sound";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Sonido de Muerte";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Son de mort";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Suono alla morte";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Fim de Jogo";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Zëri i perfundimit te lojes";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 shows the same text as index 1.
            txt.text = "Sonido de Muerte";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "игра окончена звук";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "게임 오버 사운드";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            // Any other value leaves the label as it was.
            txt.text = "游戏结束的声音";
        }
    }

}
