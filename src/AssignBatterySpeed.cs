/*
 * On Awake, sets the renderer to the colorSprites entry indexed by the saved CurrentBatterySpeed
 * preference.
 */
using UnityEngine;

public class AssignBatterySpeed : MonoBehaviour {

	public Sprite[] colorSprites;

	public SpriteRenderer thisRenderer;

	void Awake(){

		ChangeCharacter ();
	
	}

	public void ChangeCharacter(){

		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentBatterySpeed")];

	}
}
