/*
 * Shows the saved Level3 percentage with a percent sign, replaced by "100%" when the complete flag
 * is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level3Percentage : MonoBehaviour {
    Text txt;

    void Start() {
        txt = gameObject.GetComponent<Text>();
        txt.text = ""+PlayerPrefs.GetInt("Level3Percentage")+"%";
        if (PlayerPrefs.GetInt("Level3Complete") == 1) {
            txt.text = "100%";
        }
    }
}
