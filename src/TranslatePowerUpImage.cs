/*
 * Localizes a "power-up image and color" label once in Start, choosing among ten strings by the
 * integer saved under the "English" preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslatePowerUpImage : MonoBehaviour
{
    /// <summary>
    /// Label to overwrite; assigned in the Inspector.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Handles every value from 0 to 9, whereas the color-only caption script stops at 4; an
        // absent key gives the first string, and any other value leaves the text unchanged.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Power-up Image + Color";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Color + Imagen del Poder";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "La Image + Couleur de le Power-up";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Immagini + Colore dei Potenziamenti";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Imagem + Cor do Poder";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Rritja e Ngjyres + Fotos";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Color de Poder + Imagen";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "цвет улучшений + изображение";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "파워 업 컬러 + 이미지";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "升级颜色+图像";
    }
}
