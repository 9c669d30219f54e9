/*
 * Writes a multi-line colour-change prompt into a UI Text, chosen once at Start by the integer
 * stored under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTapToChangeColor : MonoBehaviour
{
	/// <summary>
	/// Prompt component, set in the Inspector.
	/// </summary>
	public Text txt;
	/// <summary>
	/// Only Start reads the key, so a changed preference shows after the component starts again.
	/// </summary>
	void Start ()
	{
        // Indices 0 to 4 split the prompt into three lines and 5 to 8 into two, while 9 stays on
        // one. The spaces around some "\n" marks remain in the text. An unset key picks index 0.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Tap to \n change \n color";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Toca para \n cambiar el \n color";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Appuyez pour \n changer de \n couleur";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Premi per \n cambiare \n colore";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Toque para\n Trocar \nde Cor";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Kliko per te\nndreshuar ngjyren";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Toca para\ncambiar color";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "нажмите для\nсмены цвета";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "컬러\n변경";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "点击来换颜色";  
        }
    }
}
