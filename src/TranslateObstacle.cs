/*
 * Sets a label to the word "obstacle" in the language chosen by the "English" preference integer;
 * Start runs it once, and TranslateFunc is public so callers can refresh it later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateObstacle : MonoBehaviour
{
    /// <summary>
    /// Label to translate.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        TranslateFunc();
    }

    /// <summary>
    /// Values 0 and 2 share one string, and 1, 4 and 6 share another; anything outside 0 to 9
    /// leaves the text as it was.
    /// </summary>
    public void TranslateFunc()
    {
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Obstacle";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Obstáculo";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Obstacle";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Ostacolo";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Obstáculo";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Pengesë";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Obstáculo";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "препятствие";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "장애물";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "障碍。";
    }
}
