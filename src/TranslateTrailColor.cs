/*
 * Sets the label text at start from the saved English index, with fixed strings for values 0 to 4;
 * a missing key reads as 0, and any other value leaves the text as placed in the scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class TranslateTrailColor : MonoBehaviour {
    public Text txt;
    void Start()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Trail Color";
        }

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Rastro Color";
        }

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "La Couleur de la Piste";
        }

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Colore della scia";
        }

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Cor do Rastro";
        }
    }
}
