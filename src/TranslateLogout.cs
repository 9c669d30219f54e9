/*
 * Shows the log-out confirmation question on a UI Text once at Start. The language comes from the
 * integer stored under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateLogout : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// An unset key reads as 0, which gives "Log out?". Indices 1 and 6 share the same
		// question. A value outside 0–9 leaves the existing text in place.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Log out?";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "¿Cerrar sesión?";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Connectez - Out?";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Logout?";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Sair?";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Shkyç?";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "¿Cerrar sesión?";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Выйти?";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "로그 아웃?";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "登出？";

		}
		
	}
}
