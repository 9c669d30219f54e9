/*
 * Writes a trail image and colour caption into a UI Text, chosen once at Start from ten strings by
 * the integer saved under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTrail : MonoBehaviour
{
 	/// <summary>
 	/// Caption component to overwrite; assign it in the Inspector.
 	/// </summary>
 	public Text txt;
	/// <summary>
	/// Only Start reads the key, so a later change shows after the component starts again.
	/// </summary>
	void Start ()
    {
        // Each condition reads the key anew. A stored 2 fails the first two checks and sets the
        // third caption. A missing key yields 0, and values outside 0 to 9 change nothing.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Trail Image + Color";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Imagen + Color del Rastro";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "La Image + Couleur de la Piste";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Immagine + Colore della Scia";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Imagem + Cor do Rastro";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Gjurmimi i Fotos + Ngjyres";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Imagen de estela + color";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "изображение + цвет следа";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "동선 이미지 + 컬러";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "足迹图像+颜色";
        }
    }
}
