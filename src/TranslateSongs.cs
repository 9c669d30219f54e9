/*
 * Writes a songs heading into a UI Text, chosen once at Start by the integer under the PlayerPrefs
 * key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSongs : MonoBehaviour
{
	/// <summary>
	/// Heading component, set in the Inspector.
	/// </summary>
	public Text txt;
	/// <summary>
	/// Only Start reads the key, so the heading follows a new preference only after the component
	/// starts again.
	/// </summary>
	void Start ()
	{
        // Zero, the value returned when the key is missing, picks the first heading. Values past 9
        // keep the existing text.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Songs";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Canciones";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Les Chansons";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Canzoni";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Música";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Muzikat";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Canciones";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "песни";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "노래";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "音乐";
        }
    }
}
