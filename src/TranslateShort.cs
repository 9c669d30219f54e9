/*
 * Puts an upper-case short label on a UI Text, selected by the integer under the PlayerPrefs key
 * "English". It is applied at Start and on each Translate call.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateShort : MonoBehaviour
{
	/// <summary>
	/// Label target, assigned in the Inspector.
	/// </summary>
	public Text txt;
	void Start ()
    {
        Translate();
    }
    /// <summary>
    /// Callable again to follow a new stored index.
    /// </summary>
    public void Translate()
    {
        // Indices 1, 3 and 6 give the same word. Index 5 uses "\n" to split its label over two
        // lines. A missing key counts as 0, and out-of-range values leave the text alone.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "SHORT";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "CORTO";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "PETIT";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "CORTO";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "PEQUENO";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "I\nSHKURTËR";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "CORTO";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "КОРОТКИЙ";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "쇼트";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "短";
        }
    }
}
