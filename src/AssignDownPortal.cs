/*
 * On Awake, shows the colorSprites entry at the saved CurrentDownPortal index; ChangeCharacter can
 * reapply it later.
 */
using UnityEngine;

public class AssignDownPortal : MonoBehaviour {

	public Sprite[] colorSprites;

	public SpriteRenderer thisRenderer;

	void Awake(){

		ChangeCharacter ();
	}

	public void ChangeCharacter(){

		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentDownPortal")];

	}

}
