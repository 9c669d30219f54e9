/*
 * Labels a UI Text with the word mini, taking the language from the PlayerPrefs integer "English"
 * at Start and whenever Translate is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateMini : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		Translate ();

	}
	/// <summary>
	/// Indices 0 through 6 all produce "MINI", and only 7–9 produce different script. Any value
	/// outside 0–9 leaves the text unchanged.
	/// </summary>
	public void Translate() {

		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "MINI";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "MINI";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "MINI";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "MINI";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "MINI";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "MINI";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "MINI";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "МИНИ";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "미니";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "迷你";

		}

	}
}
