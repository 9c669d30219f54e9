/*
 * Labels a UI Text with the music line caption in the language held by the PlayerPrefs integer
 * "English". It runs at Start and again on each TranslateFunc call.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateMusicLine : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		TranslateFunc ();
		
	}

	/// <summary>
	/// Public so the caption can be refreshed after the language index changes. An unset key reads
	/// as 0, giving "Music\nLine". Indices 8 and 9 stay on one line, and out-of-range values change
	/// nothing.
	/// </summary>
	public void TranslateFunc() {

		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Music\nLine";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Línea de\nMúsica";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Ligne de\nMusique";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Linea\nMusicale";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Linha de\nMúsica";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Linjë\nmuzike";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Línea de\nMúsica";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Музыка\nлинии";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "음악 라인";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "音乐";

		}
		
	}
}
