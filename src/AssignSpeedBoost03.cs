/*
 * On Awake, sets the sprite to colorSprites at the saved CurrentSpeedBoost03 index; an unsaved key
 * gives entry 0.
 */
using UnityEngine;

public class AssignSpeedBoost03 : MonoBehaviour {

	public Sprite[] colorSprites;

	public SpriteRenderer thisRenderer;

	// Use this for initialization
	void Awake () {

		ChangeCharacter ();

	}

	public void ChangeCharacter(){

		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentSpeedBoost03")];

	}

}
