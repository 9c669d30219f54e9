/*
 * Shows an artist and title on two lines for the victory song at CustomizeVictorySong.skinNumber,
 * at start and whenever DisplayNumber is called after the selection changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class VictorySongNumber : MonoBehaviour {
	public Text txt;
	int unlockNum;


	// Use this for initialization
	void Start () {

		// Start reuses DisplayNumber so the label matches the current selection from the first
		// frame.
		DisplayNumber ();

	
	}

	public void DisplayNumber () {

		// Indices 0 to 13 each name one song, with "\n" putting the title on a second line; any
		// index outside 0 to 14 leaves the previous text unchanged.
		if (CustomizeVictorySong.skinNumber == 0) {

			txt.text = ("Valesco -\nCloud 9");
		}

		if (CustomizeVictorySong.skinNumber == 1) {

			txt.text = ("From The\nDust - Breath");
		}

		if (CustomizeVictorySong.skinNumber == 2) {

			txt.text = ("F-777 -\nSonic Blaster");
		}

		if (CustomizeVictorySong.skinNumber == 3) {

			txt.text = ("Tobu -\nColors");
		}

		if (CustomizeVictorySong.skinNumber == 4) {

			txt.text = ("Xtrullor -\nSupernova");
		}

		if (CustomizeVictorySong.skinNumber == 5) {

			txt.text = ("Thomas VX -\nRadar");
		}

		if (CustomizeVictorySong.skinNumber == 6) {

			txt.text = ("Env -\nPearlescent");
		}

		if (CustomizeVictorySong.skinNumber == 7) {

			txt.text = ("Djjaner -\nCosmic Dreamer");
		}

		if (CustomizeVictorySong.skinNumber == 8) {

			txt.text = ("Detious -\nGolden Haze");
		}

		if (CustomizeVictorySong.skinNumber == 9) {

			txt.text = ("K-391 -\nSummertime");
		}

		if (CustomizeVictorySong.skinNumber == 10) {

			txt.text = ("Dex Arson -\nGangsta");
		}

		if (CustomizeVictorySong.skinNumber == 11) {

			txt.text = ("Garlagan -\nImpulse");
		}

		if (CustomizeVictorySong.skinNumber == 12) {

			txt.text = ("Dr. Phonics -\nCode Red");

		}

		if (CustomizeVictorySong.skinNumber == 13) {

			txt.text = ("Hinkik -\nTime Leaper");

		}

		// Index 14 labels the option that picks a different song each time, which is how
		// VictoryMusic treats a saved value of 14.
		if (CustomizeVictorySong.skinNumber == 14) {

			txt.text = ("Random\nEvery Time");

		}

	}
		


}
