/*
 * Each time the object is enabled, it puts one of seven titles in the label, picked at random. The
 * text comes in one of ten language versions, chosen by the integer stored under the "English"
 * key. The title comes from the random index and the version from the stored value. If the stored
 * value is outside 0 to 9, no branch matches and the label keeps the text it already had.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefixText : MonoBehaviour
{
    public Text txt;
    private int randomInt;


    /// <summary>
    /// A new title is rolled on every enable, so hiding and showing the object can change the
    /// title.
    /// </summary>
    private void OnEnable()
    {
        // Unity's integer Random.Range leaves out its upper bound, so this gives 0 to 6, one value
        // for each of the seven title blocks below. For example, a roll of 4 with a stored value
        // of 2 lands in the fourth block's third branch.
        randomInt = Random.Range(0, 7);
        if(randomInt == 0)
        {
            // The same ten-way chain appears in every title block: the value under "English" is
            // read again for each comparison, from 0 up to 9, and the first match sets the text.
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "The Legendary";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "El Legendario";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Le Légendaire";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "Il Leggendario";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "O Lendário";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Legjendar";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "El Legendario";
            }

            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "легендарный";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "전설의";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "传说中";
            }
        }

        // These blocks are separate if statements rather than else-ifs, but randomInt holds a
        // single value, so at most one block runs.
        if (randomInt == 1)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "The Chosen One";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "El Elegido";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "L'élu";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "Il Prescelto";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "O Escolhido";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "i Përzgjedhuri";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "El Elegido";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "Выбранный";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "선택한 하나";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "被选中的人";
            }
        }

        if (randomInt == 2)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "The Marvelous";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "El Maravilloso";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Le Merveilleux";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "La Meravigliosa";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "O Maravilhoso";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Mrekullueshme";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "El Maravilloso";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "дивный";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "경이로운";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "奇妙";
            }
        }
        // Same layout as the blocks above: ten language versions of this title, chosen by the
        // stored value.
        if (randomInt == 3)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "The Spectacular";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "El Espectacular";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Le Spectaculaire";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "La Spettacolare";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "O Espetacular";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Spektakolare";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "El Espectacular";
            }

            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "захватывающий";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "장관의";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "壮观";
            }
        }

        // If the stored value were, for example, 12, every comparison in this block would fail and
        // the text from before would remain.
        if (randomInt == 4)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "The Superb";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "El Soberbio";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Le Superbe";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "la Superba";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "O Soberbo";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Madhështor";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "El Soberbio";
            }

            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "превосходный";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "걸출한";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "精湛";
            }
        }
        // Each block holds one title, and values 1 and 6 of the stored key give the same text in
        // every block.
        if (randomInt == 5)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "The Heroic";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "El heroico";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "L'héroïque";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "l'eroico";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "O heróico";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Heroike";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "El heroico";
            }

            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "героический";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "영웅";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "英雄";
            }
        }
        // This is the last title block. Rolls of 0 to 5 never reach it.
        if (randomInt == 6)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "The Astounding";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "Lo Asombroso";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "L'étonnant";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "l'eroico";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "O Espantoso";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Befasues";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "Lo Asombroso";
            }

            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "поразительный";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "놀랍다";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "惊人";
            }
        }

    }

}
