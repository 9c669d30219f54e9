/*
 * Writes the upper-case word for long into a UI Text for the language stored under the PlayerPrefs
 * integer "English". This happens at Start and on each Translate call.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateLong : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		Translate ();
		
	}

	/// <summary>
	/// Public so the label can be refreshed after the stored index changes. For example, a stored 7
	/// gives "ДЛИННЫЙ". Values outside 0–9 change nothing.
	/// </summary>
	public void Translate() {

		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "LONG";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "LARGO";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "LONGUE";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "LUNGO";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "LONGO";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "GJATë";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "LARGO";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "ДЛИННЫЙ";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "긴";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "长";

		}

	}
}
