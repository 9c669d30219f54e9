/*
 * Shows the saved Character_Name preference in a Text on Start, and when the input field reports a
 * new string, saves it and updates the Text; CharName re-saves the current name.
 */
using UnityEngine;

using UnityEngine.UI;

public class CharacterNameText : MonoBehaviour {


	public Text charText;
	private string charName;

	public InputField inputField;



	// Use this for initialization
	void Start () {

		charName = PlayerPrefs.GetString ("Character_Name");

		charText.text = charName;
	
	}

	public void CharacterField(string inputFieldString){

		charName = inputFieldString;

		PlayerPrefs.SetString ("Character_Name", charName);

		charText.text = charName;

	}

	public void CharName(){
		PlayerPrefs.SetString ("Character_Name", charName);
	}

}
