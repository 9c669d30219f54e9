/*
 * Sets a two-line customize-levels caption on a UI Text once in Start, picked by the integer under
 * the "English" PlayerPrefs key.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateCustomizeLevels : MonoBehaviour
{
    public Text txt;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            // The "\n" escape puts the second word on its own line.
            txt.text = "Customize \n Levels";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Personalizar \n Niveles";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Personnaliser \n les niveaux";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Personalizza \n il livello";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            // Only indexes 0 to 4 have text; 5 and above keep the existing caption.
            txt.text = "Personalizar\nNiveis";
        }
    }

}
