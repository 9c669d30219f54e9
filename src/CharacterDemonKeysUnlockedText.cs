/*
 * Counts how many of nineteen fixed PlayerPrefs unlock flags hold exactly 1 and publishes the
 * total in the static counter2 for other scripts to read.
 */
using UnityEngine;

public class CharacterDemonKeysUnlockedText : MonoBehaviour {

	int counter;

	public static int counter2;

	// Use this for initialization
	void Awake () {

		// The static outlives this instance, so it is cleared before counting and then overwritten
		// with the final tally at the end.
		counter2 = 0; 

		// GetInt returns 0 for a key that was never saved, so an unset flag is not counted.
		if (PlayerPrefs.GetInt ("Unlock63") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock64") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock65") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock66") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock67") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock68") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock69") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock70") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock71") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock72") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock73") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock83") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock88") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock93") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock98") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock105") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock110") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock120") == 1) {

			counter++;

		}

		if (PlayerPrefs.GetInt ("Unlock125") == 1) {

			counter++;

		}
	
		// Example: if only Unlock63 and Unlock125 are 1, counter2 becomes 2; the result ranges
		// from 0 to 19.
		counter2 = counter;

	}
		


}
