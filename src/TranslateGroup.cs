/*
 * Fills a UI Text with the word for group in the language picked by the PlayerPrefs integer
 * "English". It does this at Start and again on each call to Translate.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateGroup : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		Translate ();
		
	}

	/// <summary>
	/// Other code can call this to re-read the stored index and relabel. A missing key reads as 0,
	/// which gives "Group". Values outside 0–9 change nothing.
	/// </summary>
	public void Translate() {

		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Group";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Grupo";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Groupe";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Gruppo";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Grupo";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Grup";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Grupo";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Группа";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "그룹";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "组";

		}

	}
}
