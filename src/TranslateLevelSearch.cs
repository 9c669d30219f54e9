/*
 * Puts a two-line level search caption on a UI Text once at Start. The caption is chosen by the
 * integer stored under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateLevelSearch : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// A missing key reads as 0, which gives "Level\nSearch". Indices 0–9 each have text, with
		// the line break placed where it suits each phrase. Other values leave the label
		// unchanged.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Level\nSearch";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Búsqueda\nde niveles";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Recherche\nde Niveau";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Cerca un\nLivello";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Pesquisar\nNíveis";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Kërkimi i\nLevelit";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Buscar\nNivel";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "Поиск\nУровней";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "레벨\n검색";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "关卡\n搜索";

		} 
		
	}
}
