/*
 * Sets a two-line how-to-play caption on a UI Text at Start, based on the PlayerPrefs integer
 * "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateHowToPlay : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// Only indices 0–4 have text here. Indices 5–9, or any other value, leave the label as it
		// was.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "How to\nPlay";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Como\nJugar";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Comment\nJouer";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Come\nGiocare";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Como\nJogar";

		} 
		
	}
}
