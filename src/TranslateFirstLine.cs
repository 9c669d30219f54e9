/*
 * Shows a two-line hint explaining that the first line marks the start and the last line marks the
 * end of a level or song, translated by the integer under the "English" PlayerPrefs key. Start
 * applies it once, and Translate is public so the hint can be refreshed after the language
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateFirstLine : MonoBehaviour
{
    /// <summary>
    /// Hint label; it must be assigned and tall enough to show two lines.
    /// </summary>
    public Text txt;

    // Use this for initialization
    void Start()
    {
        Translate();
    }

    /// <summary>
    /// Writes the whole two-line string in one assignment, so both lines always switch language
    /// together.
    /// </summary>
    public void Translate()
    {
        // A never-saved key reads as 0 and gives the English hint.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            // Each translation holds exactly one "\n", so the start rule sits on the first line
            // and the end rule on the second.
            txt.text = "First line = Start of Level/Song\nLast line = End of Level/Song";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Primera línea, inicio del nivel/canción\nÚltima línea, final del nivel/canción";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "La première ligne est le début du niveau/chanson\nDernière ligne est fin de niveau/chanson";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Prima linea, inizio del livello/canzone\nultima linea, fine del livello/canzone";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "A primeira linha é o início do nível/canção\nÚltima linha é o fim do nível/canção";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Linja e pare, fillimi i Nivelit/Muzikes\nLinja e fundit, mbarimi i Nivelit/Muzikes";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            // Index 6 sets the same hint as index 1.
            txt.text = "Primera línea, inicio del nivel/canción\nÚltima línea, final del nivel/canción";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "первая линия, начало уровня/песни\nпоследняя линия, конец уровня/песни";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "첫번째 라인, 노래/맵의 시작\n마지막 라인, 노래/맵의 끝";
        }
        else if(PlayerPrefs.GetInt("English") == 9)
        {
            // Values outside 0 to 9 leave the hint as it was.
            txt.text = "第一个线，关卡开始/音乐开始\n最后线，关卡结束/音乐结束";
        }
    }

}
