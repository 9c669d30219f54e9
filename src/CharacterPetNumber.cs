/*
 * Shows CustomizeButtonsPets.skinNumber as a one-based "N of 31" label at start and on each
 * DisplayNumber call.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterPetNumber : MonoBehaviour {
	public Text txt;
	int unlockNum;


	// Use this for initialization
	void Start () {

		txt.text = ("" + (CustomizeButtonsPets.skinNumber + 1)) + " of 31";

	
	}

	public void DisplayNumber () {

		txt.text = ("" + (CustomizeButtonsPets.skinNumber + 1)) + " of 31";

	}
		


}
