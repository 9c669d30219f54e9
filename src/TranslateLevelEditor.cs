/*
 * Labels a UI Text with the level editor caption on one line, chosen from ten translations by the
 * PlayerPrefs integer "English". It runs at Start and again whenever Translate is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateLevelEditor : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		Translate ();
		
	}

	/// <summary>
	/// Public so the caption can be refreshed after the stored index changes. A missing key reads
	/// as 0, which gives "Level Editor". Indices outside 0–9 leave the text unchanged.
	/// </summary>
	public void Translate() {

		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Level Editor";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Editor de Niveles";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Éditeur de Niveau";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Editor di Livelli";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Editor de Nível";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Editimi i Nivelit";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Editor de Niveles";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Редактор Уровней";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "레벨 에디터";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "关卡编辑器";

		}

	}

}
