/*
 * Labels a combined "practice song + menu song" setting in the language chosen by the integer
 * under the "English" key, set once in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslatePracticeMenuSong : MonoBehaviour
{
    /// <summary>
    /// Label that holds the combined caption.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Every branch joins the two parts with a plus sign, so whichever branch matches, the
        // label reads as two items; an unset key falls to the first branch, and values past 9
        // change nothing.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Practice Song + Menu Song";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Cancion de Practica + Cancion del Menu";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Chanson de pratique + Chanson du Menu";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Canzone della pratica + Canzone del Menù";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Música de prática + Música do Menu";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Muzika e Praktikes + Muzika e menus";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Canción de Práctica + Canción de Menú";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "музыка в режиме практики + в главном меню";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "연습 모드 노래 + 메인 노래";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "练习音乐+目录音乐";
    }
}
