/*
 * Shows the saved Level4 percentage with a percent sign and does not check the complete flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level4NewPercentage : MonoBehaviour {
    Text txt;

    void Start() {
        txt = gameObject.GetComponent<Text>();
        txt.text = ""+PlayerPrefs.GetInt("Level4Percentage")+"%";
    }
}
