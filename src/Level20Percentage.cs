/*
 * Shows the saved Level20 percentage with a percent sign, replaced by "100%" when the complete
 * flag is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level20Percentage : MonoBehaviour {
    Text txt;

    void Start() {
        txt = gameObject.GetComponent<Text>();
        txt.text = ""+PlayerPrefs.GetInt("Level20Percentage")+"%";
        if (PlayerPrefs.GetInt("Level20Complete") == 1) {
            txt.text = "100%";
        }
    }
}
