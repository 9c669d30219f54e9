/*
 * On Awake, shows the colorSprites entry indexed by the saved CurrentUpPortal preference.
 */
using UnityEngine;

public class AssignUpPortal : MonoBehaviour {

	public Sprite[] colorSprites;

	public SpriteRenderer thisRenderer;

	void Awake(){

		ChangeCharacter ();
	}

	public void ChangeCharacter(){
		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentUpPortal")];
	}

}
