/*
 * On Awake, shows the colorSprites entry indexed by the saved CurrentJumpPad preference.
 */
using UnityEngine;

public class AssignJumpPad : MonoBehaviour {

	public Sprite[] colorSprites;

	public SpriteRenderer thisRenderer;

	void Awake(){
		ChangeCharacter ();
	}

	public void ChangeCharacter(){

		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentJumpPad")];

	}

}
