/*
 * On Awake, shows the colorSprites entry indexed by the saved CurrentSign preference.
 */
using UnityEngine;

public class AssignSign : MonoBehaviour {

	public Sprite[] colorSprites;

	public SpriteRenderer thisRenderer;

	void Awake () {
	
		ChangeCharacter ();

	}

	public void ChangeCharacter(){

		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentSign")];

	}

}
