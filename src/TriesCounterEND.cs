/*
 * Fills two end-of-level labels once at start: txt with the attempt count, or the death count in
 * practice, and txt2 with the elapsed time as mm:ss. The PlayerPrefs value English selects one of
 * ten languages, 0 to 9, through if-else chains. The counts come from static fields on
 * TriesCounter, DashPlayer and TimerScript, and TimerScript.setTimer is cleared at the end.
 */
using UnityEngine;
using EZ_Pooling;
using UnityEngine.UI;

public class TriesCounterEND : MonoBehaviour
{
    public Text txt;
    public Text txt2;

    void Start()
    {
        // A missing English key reads as 0, giving English text; any value outside 0 to 9 matches
        // no branch and leaves txt as it was set in the scene.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Appending the empty string adds nothing, because the concatenation has already
            // converted the number to text.
            txt.text = "Attempts: " + TriesCounter.countLoads + "";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Intentos: " + TriesCounter.countLoads + "";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Tentatives: " + TriesCounter.countLoads + "";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Tentativi: " + TriesCounter.countLoads + "";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Tentativas: " + TriesCounter.countLoads + "";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Perpjekje: " + TriesCounter.countLoads + "";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "попытка: " + TriesCounter.countLoads + "";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Intento: " + TriesCounter.countLoads + "";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "시도: " + TriesCounter.countLoads + "";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "尝试: " + TriesCounter.countLoads + "";
        }

        // This runs after the attempt text is set, so in practice the death count replaces that
        // text rather than adding to it.
        if (DashPlayer.inPractice)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "Deaths: " + DashPlayer.deathInt + "";
            }

            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "Muertes: " + DashPlayer.deathInt + "";
            }

            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Des Morts: " + DashPlayer.deathInt + "";
            }

            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "Morti: " + DashPlayer.deathInt + "";
            }

            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "Mortes: " + DashPlayer.deathInt + "";
            }

            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Vdekjet: " + DashPlayer.deathInt + "";
            }

            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "Cмертей: " + DashPlayer.deathInt + "";
            }

            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "Muertes: " + DashPlayer.deathInt + "";
            }

            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "사망자: " + DashPlayer.deathInt + "";
            }

            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "死亡: " + DashPlayer.deathInt + "";
            }
        }

        // Splits the timer into whole minutes and leftover whole seconds; for example, 125.7 gives
        // minutes 2 and seconds floor(125.7 - 120) = 5, shown as 02:05.
        int minutes = Mathf.FloorToInt(TimerScript.timer / 60F);
        int seconds = Mathf.FloorToInt(TimerScript.timer - minutes * 60);
        // The 00 format pads to two digits but does not cap, so 6000 seconds or more shows
        // three-digit minutes such as 100:00.
        string niceTime = string.Format("{0:00}:{1:00}", minutes, seconds);

        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt2.text = "Time: " + niceTime + "";
        }

        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt2.text = "Tiempo: " + niceTime + "";
        }

        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt2.text = "Temps: " + niceTime + "";
        }

        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt2.text = "Tempo: " + niceTime + "";
        }

        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt2.text = "Tempo: " + niceTime + "";
        }

        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt2.text = "Kohë: " + niceTime + "";
        }

        else if (PlayerPrefs.GetInt("English") == 7)
        {
            // Index 7 is tested before 6 in this chain, but each test matches one exact value, so
            // the order does not change the result.
            txt2.text = "Tiempo: " + niceTime + "";
        }

        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt2.text = "время: " + niceTime + "";
        }

        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt2.text = "시각: " + niceTime + "";
        }

        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt2.text = "时间: " + niceTime + "";
        }

        // The flag is cleared after the time is read, so the label shows the value held when it
        // was built.
        TimerScript.setTimer = false;

    }
}
