/*
 * Labels a UI Text with a features heading selected by the integer stored under the PlayerPrefs
 * key "English". The heading is set a single time, in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSpecialFeatures : MonoBehaviour
{
    /// <summary>
    /// Heading to replace; link it in the Inspector.
    /// </summary>
    public Text txt;
    /// <summary>
    /// No public method repeats this, so a preference change appears only when the component is
    /// started again.
    /// </summary>
    void Start()
    {
        // Each condition reads the key again. A stored 4 fails four checks before setting the
        // fifth string, and any value outside 0 to 9 sets nothing.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Features";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Caracteristicas";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Fonctionnalités";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Caratteristiche";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Características";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Karakteristikat";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Caracteristicas";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "возможности";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "기능";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "特征";
        }
    }
}
