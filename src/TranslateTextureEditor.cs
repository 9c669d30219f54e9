/*
 * Labels a UI Text with a single-line texture-editor title, picked once at Start by the integer
 * under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTextureEditor : MonoBehaviour
{
	/// <summary>
	/// Title component, assigned in the Inspector.
	/// </summary>
	public Text txt;
	/// <summary>
	/// With no public refresh method, a preference change appears only when the component starts
	/// again.
	/// </summary>
	void Start ()
    {
        // Indices 1 and 6 produce identical titles. A missing key counts as 0, and any value
        // outside 0 to 9 leaves the title as it was.
        if (PlayerPrefs.GetInt("English") == 0) 
        {
            txt.text = "Texture Editor";
        }
        else if (PlayerPrefs.GetInt("English") == 1) 
        {
            txt.text = "Editor de Texturas";
        }
        else if (PlayerPrefs.GetInt("English") == 2) 
        {
            txt.text = "Éditée la texture";
        }
        else if (PlayerPrefs.GetInt("English") == 3) 
        {
            txt.text = "Editor delle Texture";
        }
        else if (PlayerPrefs.GetInt("English") == 4) 
        {
            txt.text = "Editor de Textura";
        }
        else if (PlayerPrefs.GetInt("English") == 5) 
        {
            txt.text = "Editimi i Foto";
        }
        else if (PlayerPrefs.GetInt("English") == 6) 
        {
            txt.text = "Editor de Texturas";
        }
        else if (PlayerPrefs.GetInt("English") == 7) 
        {
            txt.text = "Редактор Текстур";
        }
        else if (PlayerPrefs.GetInt("English") == 8) 
        {
            txt.text = "텍스처 에디터";
        }
        else if (PlayerPrefs.GetInt("English") == 9) 
        {
            txt.text = "纹理编辑器";
        }
    }
}
