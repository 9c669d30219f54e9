/*
 * Sets a UI Text label to the grid snap caption in one of ten languages, chosen by the integer
 * stored under the PlayerPrefs key "English". It runs once at Start and again whenever
 * TranslateFunc is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateGridSnap : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {
		TranslateFunc ();
		
	}

	/// <summary>
	/// This is public so other code can refresh the label after the stored index changes, because
	/// Start runs only once per component. An index outside 0–9 matches no branch and leaves
	/// txt.text as it was.
	/// </summary>
	public void TranslateFunc() {

		// PlayerPrefs.GetInt returns 0 when the key has never been set, so the English caption is
		// the default.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Grid Snap";
				
		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Conectarse a la Cuadrícula";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Connexion à la Grille";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Connettersi a Griglia";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Conectar à Grade";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Lidhja në Rrjet";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Conectarse a la Cuadrícula";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Подключение к Cетке";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "그리드에 연결";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "连接到网格";

		}

	}
}
