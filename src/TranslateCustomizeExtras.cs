/*
 * Sets a two-line customize-extras caption on a UI Text once in Start, picked by the integer under
 * the "English" PlayerPrefs key.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateCustomizeExtras : MonoBehaviour
{
    public Text txt;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            // The "\n" escape breaks the caption onto a second line.
            txt.text = "Customize \n Extras";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Personalizar \n Extras";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Personnaliser \n Plus";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Personalizza \n gil Extra";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            // Only indexes 0 to 4 have text; any other value leaves the caption unchanged.
            txt.text = "Personalizar \nExtras";
        }
    }

}
