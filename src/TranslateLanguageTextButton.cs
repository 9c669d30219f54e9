/*
 * Shows the name of the currently selected language on a UI Text, read from the PlayerPrefs
 * integer "English" at Start and whenever TranslateFunc runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateLanguageTextButton : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		TranslateFunc ();
		
	}

	/// <summary>
	/// Being public, this lets a language button refresh its caption right after the stored index
	/// is changed. For example, a stored 4 gives "Português". An unset key reads as 0, which gives
	/// "English".
	/// </summary>
	public void TranslateFunc() {

		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "English";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Español (ESP)";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Français";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Italiano";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Português";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Albanian (Shqip)";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Spanish (LA)";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Russian";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "Korean";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "Chinese (Simplified)";

		}

	}
}
