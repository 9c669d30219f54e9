/*
 * Sets a "power-up color" caption at Start from the integer under the "English" preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslatePowerUp : MonoBehaviour
{
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Only values 0 to 4 have a branch, so a stored 5 to 9 leaves the label with its existing
        // text.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Power-up Color";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Color del Poder";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Couleur du Power-up";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Colore dei potenziamenti";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Cor do Poder";
    }
}
