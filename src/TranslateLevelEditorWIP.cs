/*
 * Shows a multi-line "level editor in progress" notice on a UI Text for the language stored under
 * the PlayerPrefs integer "English". It sets the text at Start and again when TranslateFunc is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateLevelEditorWIP : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// Only indices 0–4 have text, so any other stored value leaves the label as it was.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Level Editor\nWork In Progress";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Editor de Niveles\nen Curso";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Editeur de Niveau\n Travail en \nPprogrès";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Level Editor\nin Costruzione";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Editor de Nível\nTrabalho em\nProgresso";

		} 
		
	}

	/// <summary>
	/// Repeats Start's branches exactly. Editing a string in one method without the other makes the
	/// text at start differ from the text after a refresh.
	/// </summary>
	public void TranslateFunc() {

		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Level Editor\nWork In Progress";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Editor de Niveles\nen Curso";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Editeur de Niveau\n Travail en \nPprogrès";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Level Editor\nin Costruzione";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Editor de Nível\nTrabalho em\nProgresso";

		} 

	}

}
