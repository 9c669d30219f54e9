/*
 * Sets a two-line "most downloaded" caption on a UI Text once at Start. The caption is chosen by
 * the integer stored under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateMostDownloaded : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// A missing key reads as 0, which gives "Most\nDownloaded". Index 9 has no line break.
		// Values outside 0–9 leave the label as it was.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Most\nDownloaded";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Los más\nDescargados";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Plus\nTélécharger";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Più\nScaricati";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Mais\nBaixados";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Më së\nShumti Shkarkime";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Más\nDescargados";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Самые\nскачиваемые";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "가장 많이\n다운로드 된";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "最被下载";

		}
		
	}
}
