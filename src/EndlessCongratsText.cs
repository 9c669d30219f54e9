/*
 * Picks one of five congratulation phrases at random when the object starts and writes it into a
 * UI Text, in the variant chosen by the "English" PlayerPrefs value. The random draw and the
 * preference lookup are independent: the draw selects which of five blocks runs, and the
 * preference selects one of ten branches inside it. Nothing runs after Start, so the phrase stays
 * fixed for the life of this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndlessCongratsText : MonoBehaviour {

    public Text txt;

    /// <summary>
    /// Random phrase index drawn in Start, in the range 0 to 4.
    /// </summary>
    int integer;

    void Start ()
    {
        // Random.Range with int arguments excludes the upper bound, so the result is 0, 1, 2, 3 or
        // 4, each matching exactly one block below; raising the 5 without adding a block would
        // leave some draws setting no text.
        integer = Random.Range(0, 5);

        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh install takes
        // the first branch of whichever block runs. Values outside 0 to 9 match no branch and
        // leave the Text's existing content in place.
        if (integer == 0)
        {
            // Every branch in this block assigns the same string, so the preference has no visible
            // effect when the draw is 0.
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "GG!";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "GG!";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "GG!";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "GG!";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "GG!";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "GG!";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "GG!";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "GG!";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "GG!";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "GG!";
            }
        }
        // From here each block varies by preference value, though some values share a string, for
        // example values 1 and 6 here, and value 4 across the blocks for draws 1 to 3.
        if (integer == 1)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "Way to go!";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "Bien Hecho!";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Hou la la!";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "WOW! Ben fatto!";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "Parabéns!";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Të lumtë!";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "Bien Hecho!";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "отлично сработано!";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "잘 했어!";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "做得好!";
            }
        }
        // The blocks are separate if statements rather than an else-if chain, but since integer
        // holds one value only one block's condition can be true.
        if (integer == 2)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "WOW! Nice Work!";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "WOW! Genial!";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Bravo!";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "Ben fatto!";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "Parabéns!";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "shume mire!";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "Buen Trabajo!";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "отлично!";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "아주 좋아.!";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "很好!";
            }
        }
        // Supporting another preference value means adding one more else-if branch to each of the
        // five blocks; otherwise that value shows the Text's prior content for every draw.
        if (integer == 3)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "Congratulations!";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "Felicitaciones";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Félicitations!";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "Congratulazioni!";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "Parabéns!";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Shume Mire!";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "Felicitaciones!";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "поздравления!";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "치하!";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "祝贺!";
            }
        }
        // Reached only when the draw is 4; values 2 and 3 here repeat the phrases they use in the
        // block for draw 3.
        if (integer == 4)
        {
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "Awesome!";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "Asombroso!";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Félicitations!";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "Congratulazioni!";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "Bom Trabalho!";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Super!";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "Increíble!";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "супер!";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "감독자!";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "超!";
            }
        }
    }
}
