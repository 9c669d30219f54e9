/*
 * Shows the saved Level17 percentage with a percent sign, replaced by "100%" when the complete
 * flag is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level17Percentage : MonoBehaviour {
    Text txt;

    void Start() {
        txt = gameObject.GetComponent<Text>();
        txt.text = ""+PlayerPrefs.GetInt("Level17Percentage")+"%";
        if (PlayerPrefs.GetInt("Level17Complete") == 1) {
            txt.text = "100%";
        }
    }
}
