/*
 * Writes a rotation-group caption into a UI Text, choosing one of ten strings by the integer saved
 * under the PlayerPrefs key "English". Start applies it, and Translate can apply it again later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateRotationGroup : MonoBehaviour
{
	/// <summary>
	/// Target label, expected to be set in the Inspector.
	/// </summary>
	public Text txt;
	void Start ()
    {
        Translate();
    }
    /// <summary>
    /// Can be called again after the saved index changes, so the label follows the new value.
    /// </summary>
    public void Translate()
    {
        // An unset key reads as 0 and selects the first string. Indices above 9 or below 0 fall
        // through every check, keeping whatever text the label already had.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Rotation Group";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Grupo de Rotación";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Groupe de Rotation";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Gruppo di Rotazione";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Grupo de Rotação";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Grupi Rotacioni";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Grupo de Rotación";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Группа вращения";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "순환 그룹";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "旋转组";
        }
    }
}
