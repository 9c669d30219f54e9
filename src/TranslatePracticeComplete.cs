/*
 * Shows a "practice complete" message in the language indexed by the "English" preference, applied
 * once when the object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslatePracticeComplete : MonoBehaviour
{
    /// <summary>
    /// Label that receives the message.
    /// </summary>
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Values 0 to 4 end in an exclamation mark and 5 to 9 do not, so the punctuation depends
        // on the stored value; a missing key acts as 0, and values outside 0 to 9 leave the label
        // unchanged.
        if (PlayerPrefs.GetInt("English") == 0)
            txt.text = "Practice Complete!";
        else if (PlayerPrefs.GetInt("English") == 1)
            txt.text = "Completa la Practica!";
        else if (PlayerPrefs.GetInt("English") == 2)
            txt.text = "Practique Battue!";
        else if (PlayerPrefs.GetInt("English") == 3)
            txt.text = "Pratica Completa!";
        else if (PlayerPrefs.GetInt("English") == 4)
            txt.text = "Prática Completada!";
        else if (PlayerPrefs.GetInt("English") == 5)
            txt.text = "Praktika e Perfunduar";
        else if (PlayerPrefs.GetInt("English") == 6)
            txt.text = "Práctica Completada";
        else if (PlayerPrefs.GetInt("English") == 7)
            txt.text = "практика пройдена";
        else if (PlayerPrefs.GetInt("English") == 8)
            txt.text = "연습 모드 완료";
        else if (PlayerPrefs.GetInt("English") == 9)
            txt.text = "练习完成";
    }
}
