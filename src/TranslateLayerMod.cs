/*
 * Puts the layer modification caption on a UI Text in one of ten languages, selected by the
 * PlayerPrefs integer "English". It runs at Start and again on each TranslateFunc call.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateLayerMod : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		TranslateFunc ();
		
	}

	/// <summary>
	/// Re-reads the stored index each time it is called, so calling it after the index changes
	/// updates the label. Indices outside 0–9 leave the text unchanged.
	/// </summary>
	public void TranslateFunc() {

		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Layer Mod";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Cambio en Capa";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Changement en Couche";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Strato di Cambiare";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Mudança de Camada";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Shtrimi Ndryshuar";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			// Index 6 uses a different phrase from index 1 here, even though some other labels
			// share text between them.
			txt.text = "Capa de Cambio";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Изменение уровня";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "레이어 변경";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "图层更改";

		}

	}
}
