/*
 * Puts the "most loved" caption on a UI Text once at Start. It picks among ten translations by the
 * PlayerPrefs integer "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateMostLoved : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// Runs only at Start, so a later change to the stored index shows up only when the
		// component starts again. Index 9 is the one caption without a line break.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Most\nLoved";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Los Mejor\nValorados";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Plus\nAimer";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Più\nAmati";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Mais\nAmados";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Më e\nPëlqyera";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Más\nAmados";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Наиболее\nлюбимым";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "좋아요\n수 순서";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "最被赞";

		}
		
	}
}
