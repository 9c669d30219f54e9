/*
 * Labels the board picker with CustomizeButtonsBoard.skinNumber plus one out of a fixed 150, so
 * index 0 reads "1 of 150".
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterBoardNumber : MonoBehaviour {
	public Text txt;
	int unlockNum;


	// Use this for initialization
	void Start () {

		txt.text = ("" + (CustomizeButtonsBoard.skinNumber + 1)) + " of 150";

	
	}

	public void DisplayNumber () {

		txt.text = ("" + (CustomizeButtonsBoard.skinNumber + 1)) + " of 150";

	}
		


}
