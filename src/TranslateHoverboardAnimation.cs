/*
 * Labels a UI Text with the jump animation caption once at Start. The string is chosen from ten
 * fixed translations by the integer stored under the PlayerPrefs key "English".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateHoverboardAnimation : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// Because this runs only in Start, changing the stored index later does not relabel the
		// text until the component starts again. An unset key reads as 0, which gives the English
		// caption.
		if (PlayerPrefs.GetInt ("English") == 0) {

			txt.text = "Jump Animation";

		} else if (PlayerPrefs.GetInt ("English") == 1) {

			txt.text = "Saltar Animación";

		} else if (PlayerPrefs.GetInt ("English") == 2) {

			txt.text = "Saut Animation";

		} else if (PlayerPrefs.GetInt ("English") == 3) {

			txt.text = "Saltare Animazione";

		} else if (PlayerPrefs.GetInt ("English") == 4) {

			txt.text = "Salto Animação";

		} else if (PlayerPrefs.GetInt ("English") == 5) {

			txt.text = "Kërcim Animacioni";

		} else if (PlayerPrefs.GetInt ("English") == 6) {

			txt.text = "Saltar Animación";

		} else if (PlayerPrefs.GetInt ("English") == 7) {

			txt.text = "прыжок анимация";

		} else if (PlayerPrefs.GetInt ("English") == 8) {

			txt.text = "점프 애니메이션";

		} else if (PlayerPrefs.GetInt ("English") == 9) {

			txt.text = "跳动动画";

		}
		
	}
}
