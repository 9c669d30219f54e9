/*
 * Shows the saved Level4 percentage with a percent sign, replaced by "100%" when the complete flag
 * is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level4Percentage : MonoBehaviour {
    Text txt;

    void Start() {
        txt = gameObject.GetComponent<Text>();
        txt.text = ""+PlayerPrefs.GetInt("Level4Percentage")+"%";
        if (PlayerPrefs.GetInt("Level4Complete") == 1) {
            txt.text = "100%";
        }
    }
}
