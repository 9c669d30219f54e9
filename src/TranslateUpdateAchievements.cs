/*
 * Sets the label at start from the saved English index, one fixed string for each value 0 to 9.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateUpdateAchievements : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
    {
	    // The embedded \n splits most strings over two lines, but index 9's string has none and
	    // renders on one. A missing key reads as 0; values outside 0 to 9 keep the scene text.
	    if (PlayerPrefs.GetInt("English") == 0)
	    {
	        txt.text = "Update\nAchievements";
	    }

	    if (PlayerPrefs.GetInt("English") == 1)
	    {
	        txt.text = "Actualizar logros\nobtenidos";
	    }

	    if (PlayerPrefs.GetInt("English") == 2)
	    {
	        txt.text = "Mise a Jour\nAccomplissement Démo";
	    }

	    if (PlayerPrefs.GetInt("English") == 3)
	    {
	        txt.text = "Aggiorna i\nTrofei Demo";
	    }

	    if (PlayerPrefs.GetInt("English") == 4)
	    {
	        txt.text = "Atualização de\nConquistas";
	    }

	    if (PlayerPrefs.GetInt("English") == 5)
	    {
	        txt.text = "Arritjet\nPërditësimin";
	    }

	    if (PlayerPrefs.GetInt("English") == 6)
	    {
	        txt.text = "Actualizar\nLogros";
	    }

	    if (PlayerPrefs.GetInt("English") == 7)
	    {
	        txt.text = "обновить\nдостижения";
	    }

	    if (PlayerPrefs.GetInt("English") == 8)
	    {
	        txt.text = "업적\n업데이트";
	    }

	    if (PlayerPrefs.GetInt("English") == 9)
	    {
	        txt.text = "升级成就";
	    }
    }
}
