/*
 * Shows CustomizeButtonsSpaceship.skinNumber as a one-based "N of 15" label, so index 0 reads "1
 * of 15".
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterSpaceshipNumber : MonoBehaviour {
	public Text txt;
	int unlockNum;


	// Use this for initialization
	void Start () {

		txt.text = ("" + (CustomizeButtonsSpaceship.skinNumber + 1)) + " of 15";

	
	}

	public void DisplayNumber () {

		txt.text = ("" + (CustomizeButtonsSpaceship.skinNumber + 1)) + " of 15";

	}
		


}
