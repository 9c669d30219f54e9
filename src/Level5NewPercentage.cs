using UnityEngine;
using UnityEngine.UI;

public class Level5NewPercentage : MonoBehaviour {

    private Text txt;

	// Use this for initialization
	void Start () {
        txt = gameObject.GetComponent<Text>();
        // An unset key reads as 0, so an unplayed level shows 0%.
        txt.text = "" + PlayerPrefs.GetInt("Level5Percentage") + "%";
	}
}
