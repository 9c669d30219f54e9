/*
 * Sets the login caption on a UI Text each time the object is enabled. The language is chosen by
 * the PlayerPrefs integer "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateLogin : MonoBehaviour {

	public Text txt;


	/// <summary>
	/// OnEnable, unlike Start, runs on every activation, so re-showing the object picks up a
	/// changed language index. Indices 0, 2 and 4 all give "Login".
	/// </summary>
	void OnEnable () {

		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Login";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Entrar";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Login";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Accedi";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Login";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Kyçu";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Iniciar Sesión";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Вход";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "로그인";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "登录";

		}

	}
}
