/*
 * Fills a UI Text with the search-field hint listing the kinds of input accepted. It runs once at
 * Start and uses the language chosen by the PlayerPrefs integer "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateNameID : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// Each branch joins three terms with slashes. An unset key reads as 0, giving
		// "Name/Level/ID". Values outside 0–9 leave the hint as it was.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Name/Level/ID";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Nivel/Usuario/ID";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Niveau/Utilisateur/Identité";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Livello/Utente/ID";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Level/Usuário/ID";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Leveli/llogaria/Id-ja";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Nivel/Usuario/ID";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Уровень/Игрок/ID";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "레벨/유저/아이디";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "关卡/用户/ID";

		}
		
	}
}
