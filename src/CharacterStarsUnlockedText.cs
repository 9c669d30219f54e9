/*
 * Shows the saved PlayerPrefs "Level" value once at start, or 0 if it was never saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterStarsUnlockedText : MonoBehaviour {
	public Text txt;

	// Use this for initialization
	void Start () {

		txt.text = "" + PlayerPrefs.GetInt ("Level");
	
	}

}
