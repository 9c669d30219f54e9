/*
 * Sets a two-line texture-editor title on a UI Text, chosen once at Start by the integer stored
 * under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTextureEditor2 : MonoBehaviour
{
	/// <summary>
	/// Title label, wired in the Inspector.
	/// </summary>
	public Text txt;
	/// <summary>
	/// The key is read only here, so later preference changes need a fresh Start.
	/// </summary>
	void Start ()
    {
        // Indices 0 to 8 break the title with "\n", while 9 stays on one line. An unset key gives
        // 0 and the first title, and out-of-range values keep the existing text.
        if (PlayerPrefs.GetInt("English") == 0) 
        {
            txt.text = "Texture\nEditor";
        }
        else if (PlayerPrefs.GetInt("English") == 1) 
        {
            txt.text = "Editor\nde Texturas";
        }
        else if (PlayerPrefs.GetInt("English") == 2) 
        {
            txt.text = "Éditée\nla texture";
        }
        else if (PlayerPrefs.GetInt("English") == 3) 
        {
            txt.text = "Editor delle\nTexture";
        }
        else if (PlayerPrefs.GetInt("English") == 4) 
        {
            txt.text = "Editor de\nTextura";
        }
        else if (PlayerPrefs.GetInt("English") == 5) 
        {
            txt.text = "Editimi i\nFoto";
        }
        else if (PlayerPrefs.GetInt("English") == 6) 
        {
            txt.text = "Editor de\nTexturas";
        }
        else if (PlayerPrefs.GetInt("English") == 7) 
        {
            txt.text = "Редактор\nТекстур";
        }
        else if (PlayerPrefs.GetInt("English") == 8) 
        {
            txt.text = "텍스처\n에디터";
        }
        else if (PlayerPrefs.GetInt("English") == 9) 
        {
            txt.text = "纹理编辑器";
        }
    }
}
