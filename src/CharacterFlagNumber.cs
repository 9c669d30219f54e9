/*
 * Labels the flag picker with CustomizeButtonsFlags.skinNumber plus one out of a fixed 65, so
 * index 4 reads "5 of 65".
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterFlagNumber : MonoBehaviour {
	public Text txt;
	int unlockNum;


	// Use this for initialization
	void Start () {

		txt.text = ("" + (CustomizeButtonsFlags.skinNumber + 1)) + " of 65";

	
	}

	public void DisplayNumber () {

		txt.text = ("" + (CustomizeButtonsFlags.skinNumber + 1)) + " of 65";

	}
		


}
