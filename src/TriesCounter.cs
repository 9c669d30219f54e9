/*
 * Shows an attempt count in a UI Text. Each Awake of any instance adds one to the static
 * countLoads, then AssignText writes a label chosen by the "English" preference, followed by the
 * count. Because the counter is static, every instance shares it, and it keeps rising across scene
 * reloads for the rest of the session.
 */
using UnityEngine;
using UnityEngine.UI;
/*
Summary: Used to change the text of the DeathCounter in the play-space
*/
public class TriesCounter : MonoBehaviour {

    /// <summary>
    /// Static fields survive scene loads. With one instance per load, the third load in a session
    /// shows "Attempts: 3" under index 0.
    /// </summary>
    public static int countLoads = 0;
    private Text txt;

    // Use this for initialization
    void Awake () {
        // Counting before AssignText makes the first display read 1 rather than 0.
        countLoads ++;
        AssignText();
    }

    public void AssignText()
    {
        // Index 0, or a missing key, gives the "Attempts" label; values outside 0–9 leave the text
        // unchanged. AssignText can be called again after a language change to relabel without
        // counting again.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt = gameObject.GetComponent < Text > ();
            txt.text = "Attempts: " + countLoads + "";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt = gameObject.GetComponent<Text>();
            txt.text = "Intento: " + countLoads + "";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt = gameObject.GetComponent<Text>();
            txt.text = "Tentative: " + countLoads + "";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt = gameObject.GetComponent<Text>();
            txt.text = "Tentativo: " + countLoads + "";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt = gameObject.GetComponent<Text>();
            txt.text = "Tentativa: " + countLoads + "";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt = gameObject.GetComponent<Text>();
            txt.text = "Perpjekje: " + countLoads + "";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt = gameObject.GetComponent<Text>();
            txt.text = "Intento: " + countLoads + "";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt = gameObject.GetComponent<Text>();
            txt.text = "Nопытка: " + countLoads + "";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt = gameObject.GetComponent<Text>();
            txt.text = "시도: " + countLoads + "";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt = gameObject.GetComponent<Text>();
            txt.text = "尝试: " + countLoads + "";
        }
    }
}
