using UnityEngine;
using UnityEngine.UI;

public class TranslateTapToAddMusicLine : MonoBehaviour
{
	public Text txt;
	void Start ()
    {
        Translate();
    }
    public void Translate()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Tap to add Music Line";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Editor de Niveles";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Éditeur de Niveau";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Editor di Livelli";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Editor de Nível";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Kliko per te shtuar linjen e Muzikes";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Editor de Niveles";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Редактор Уровней";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "레벨 에디터";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "关卡编辑器";
        }
    }
}
