/*
 * Writes the translated word for ground into a UI Text once, when the component starts, picking
 * the string by the integer stored under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateGround : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// When no value is stored, GetInt yields 0, which selects "Ground". Indices 1 and 6 both
		// give "Suelo", and any value outside 0–9 leaves the label untouched.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Ground";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Suelo";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Sol";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Terra";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Chão";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Terren";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Suelo";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "земля";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "바닥";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "地面";

		}
		
	}
}
