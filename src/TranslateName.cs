/*
 * Sets the level name field caption on a UI Text once at Start, choosing among ten strings by the
 * integer stored under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateName : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// A missing key reads as 0, which gives "Level Name". Indices 2 and 3 share the same text,
		// as do 1 and 6. Any other value leaves the label untouched.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Level Name";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Nombre de Nivel";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Nom de Niveau";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Nom de Niveau";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Nome de Nível";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Emri Niveli";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Nombre de Nivel";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Имя уровня";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "레벨 이름";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "级别名称";

		}
		
	}
}
