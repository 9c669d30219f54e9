/*
 * Counts how many of nineteen fixed PlayerPrefs unlock flags hold exactly 1 and publishes the
 * total in the static counter2 for other scripts to read.
 */
using UnityEngine;

public class CharacterKeysUnlockedText : MonoBehaviour {

	int counter;

	public static int counter2;

	// Use this for initialization
	void Awake () {

		// The static outlives this instance, so it is cleared here and then replaced by the final
		// count at the end of Awake.
		counter2 = 0; 

		// A key that was never saved reads as 0, and any value other than 1 is also not counted.
		if (PlayerPrefs.GetInt ("Unlock8") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock12") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock16") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock20") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock24") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock32") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock36") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock40") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock44") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock58") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock62") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock82") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock87") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock92") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock97") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock104") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock109") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock119") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock124") == 1) {

			counter++;

		}
	
		// Example: with Unlock8, Unlock12 and Unlock124 set to 1, counter2 becomes 3; the possible
		// range is 0 to 19.
		counter2 = counter;

	}
		


}
