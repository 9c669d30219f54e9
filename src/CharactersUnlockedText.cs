/*
 * Shows the saved CharactersUnlocked count; Start caps the shown value at 150, while TextUpdate
 * writes the stored value without that cap.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharactersUnlockedText : MonoBehaviour {
	public Text txt;

	// Use this for initialization
	void Start () {

		txt.text = "" + PlayerPrefs.GetInt ("CharactersUnlocked");

		// Example: a stored 152 shows "150" at start, but it would show "152" after TextUpdate.
		if (PlayerPrefs.GetInt ("CharactersUnlocked") > 150) {

			txt.text = "" + 150;
		}
	
	}

	public void TextUpdate () {

		txt.text = "" + PlayerPrefs.GetInt ("CharactersUnlocked");

	}
}
