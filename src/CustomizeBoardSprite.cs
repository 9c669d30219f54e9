/*
 * Sets the renderer's sprite to the colorSprites entry indexed by the saved CurrentBoard value,
 * where an unset key gives 0, at start and on each ChangeCharacter call.
 */
using UnityEngine;

public class CustomizeBoardSprite : MonoBehaviour {
	public Sprite[] colorSprites;
	public SpriteRenderer thisRenderer;
	// Use this for initialization
	void Start () {
		ChangeCharacter ();
	}

	public void ChangeCharacter () {

		thisRenderer.sprite = colorSprites[PlayerPrefs.GetInt ("CurrentBoard")];

	}
}
