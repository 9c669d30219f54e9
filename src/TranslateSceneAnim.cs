/*
 * Labels a UI Text with a scene-animation caption chosen by the integer under the PlayerPrefs key
 * "English", once at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSceneAnim : MonoBehaviour
{
	/// <summary>
	/// Caption target, set in the Inspector.
	/// </summary>
	public Text txt;
	/// <summary>
	/// With no public method to call again, a later change to the key appears only when this
	/// component starts anew.
	/// </summary>
	void Start ()
	{
        // An unset key reads as 0. Only index 5 carries "\n", breaking its caption onto two lines,
        // and values outside 0 to 9 leave the text untouched.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Scene Animation";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Animación Escena";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Animation de la Scène";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Animazione Scena";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Animação Cena";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Skena e\nAnimacionit";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Animación de Escena";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "анимация камеры";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "장면 애니메이션";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "场景动画";
        }
    }
}
