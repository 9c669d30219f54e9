using UnityEngine;
using UnityEngine.UI;

public class Level7Percentage : MonoBehaviour {

    private Text txt;

	// Use this for initialization
	void Start () {
        txt = gameObject.GetComponent<Text>();
		// Shows the best wave instead of a percentage; an unset key shows Wave 0.
		txt.text = "Wave " + PlayerPrefs.GetInt("Level7wavebest");
 	}
}
