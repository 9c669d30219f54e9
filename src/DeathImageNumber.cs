/*
 * Shows the sprite at CustomizeDeathSound.skinNumber in colorSprites, on Start and whenever that
 * selector calls DisplayNumber.
 */
using UnityEngine;

public class DeathImageNumber : MonoBehaviour {

	public Sprite[] colorSprites;
	public UnityEngine.UI.Image thisRenderer;

	void Start()
	{
		DisplayNumber ();
	}

	public void DisplayNumber()
	{
		thisRenderer.sprite = colorSprites[CustomizeDeathSound.skinNumber];
	}
}
