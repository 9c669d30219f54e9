/*
 * On Awake, shows the colorSprites entry indexed by the saved CurrentSpeedBoost04 preference;
 * ChangeCharacter can reapply it.
 */
using UnityEngine;

public class AssignSpeedBoost04 : MonoBehaviour {

	public Sprite[] colorSprites;

	public SpriteRenderer thisRenderer;

	// Use this for initialization
	void Awake () {


		ChangeCharacter ();
	

	}

	public void ChangeCharacter(){

		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentSpeedBoost04")];

	}

}
