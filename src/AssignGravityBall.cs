/*
 * On Awake, sets the sprite to colorSprites at the saved CurrentGravityBall index; an unsaved key
 * gives entry 0.
 */
using UnityEngine;

public class AssignGravityBall : MonoBehaviour {

	public Sprite[] colorSprites;

	public SpriteRenderer thisRenderer;

	void Awake(){

		ChangeCharacter ();

	}

	public void ChangeCharacter(){

		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentGravityBall")];

	}

}
