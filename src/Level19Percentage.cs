/*
 * Shows the saved Level19 percentage with a percent sign, replaced by "100%" when the complete
 * flag is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level19Percentage : MonoBehaviour {
    Text txt;

    void Start() {
        txt = gameObject.GetComponent<Text>();
        txt.text = ""+PlayerPrefs.GetInt("Level19Percentage")+"%";
        if (PlayerPrefs.GetInt("Level19Complete") == 1) {
            txt.text = "100%";
        }
    }
}
