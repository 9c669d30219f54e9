using UnityEngine;
using UnityEngine.UI;

public class Level5Percentage : MonoBehaviour {

    private Text txt;

	// Use this for initialization
	void Start () {
        txt = gameObject.GetComponent<Text>();
        txt.text = "" + PlayerPrefs.GetInt("Level5Percentage") + "%";
        // The complete flag overrides the stored percentage, so a completed level always shows
        // 100%.
        if(PlayerPrefs.GetInt("Level5Complete") == 1)
        {
            txt.text = "100%";
        }
	}
}
