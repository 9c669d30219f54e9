/*
 * Shows CustomizeButtonsJetpack.skinNumber as a one-based "N of 150" label at start and on each
 * DisplayNumber call.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterJetpackNumber : MonoBehaviour {
	public Text txt;
	int unlockNum;


	// Use this for initialization
	void Start () {

		txt.text = ("" + (CustomizeButtonsJetpack.skinNumber + 1)) + " of 150";

	
	}

	public void DisplayNumber () {

		txt.text = ("" + (CustomizeButtonsJetpack.skinNumber + 1)) + " of 150";

	}
		


}
