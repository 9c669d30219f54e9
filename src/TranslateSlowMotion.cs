/*
 * Sets a slow-motion caption on a UI Text, choosing one of ten strings by the integer saved under
 * the PlayerPrefs key "English". This happens at Start and whenever TranslateFunc runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSlowMotion : MonoBehaviour
{
	/// <summary>
	/// Caption to overwrite; it must be assigned before Start.
	/// </summary>
	public Text txt;
    void Start()
    {
        TranslateFunc();
    }
    /// <summary>
    /// Public refresh hook that re-reads the preference each time it is called.
    /// </summary>
    public void TranslateFunc()
    {
        // An absent key yields 0 and the first caption, and 1 and 6 produce identical text. A
        // stored -1 or 10 fails every comparison, so the caption is left unchanged.
        if(PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Slow Motion";
        }
        else if(PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Camara Lenta";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Ralenti";
        }
        else if(PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Rallentatore";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Câmera Lenta";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Xhirimi i Ngadalësuar";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Camara Lenta";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "замедленная съемка";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "느린";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "慢动作";
        }
    }
}
