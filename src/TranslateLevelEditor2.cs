/*
 * Same captions as a one-line level editor label, but split across two lines with "\n". It is
 * applied at Start and on each call to Translate, using the PlayerPrefs integer "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateLevelEditor2 : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		Translate ();
		
	}

	public void Translate() {

		// Each branch except index 9 inserts a line break. Index 9 stays on one line. An unset key
		// reads as 0, giving "Level\nEditor".
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Level\nEditor";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Editor de\nNiveles";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Éditeur de\nNiveau";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Editor di\nLivelli";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Editor de\nNível";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Editimi i\nNivelit";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Editor de\nNiveles";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Редактор\nУровней";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "레벨\n에디터";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "关卡编辑器";

		}

	}

}
