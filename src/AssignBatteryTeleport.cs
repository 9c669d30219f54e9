/*
 * On Awake, shows the colorSprites entry at the saved CurrentBatteryTeleport index; an unsaved key
 * reads as 0.
 */
using UnityEngine;

public class AssignBatteryTeleport : MonoBehaviour {

	public Sprite[] colorSprites;

	public SpriteRenderer thisRenderer;

	void Awake(){

		ChangeCharacter ();
	}

	public void ChangeCharacter(){

		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentBatteryTeleport")];
	}
}
