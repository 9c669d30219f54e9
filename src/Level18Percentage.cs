/*
 * Shows the saved best wave as "Wave N", or "Wave 0" when none is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level18Percentage : MonoBehaviour {
    Text txt;

    void Start() {
        txt = gameObject.GetComponent<Text>();
        txt.text = "Wave " + PlayerPrefs.GetInt("Level18wavebest");
    }
}
