/*
 * Shows the sprite at CustomizePowerUpImage.skinNumber; colorSprites needs eight entries for
 * indices 0..7.
 */
using UnityEngine;

public class PowerUpImageNumber : MonoBehaviour {

	public Sprite[] colorSprites;
	public UnityEngine.UI.Image thisRenderer;

	void Start()
	{
		DisplayNumber ();
	}
	
	public void DisplayNumber()
	{
		thisRenderer.sprite = colorSprites[CustomizePowerUpImage.skinNumber];
	}
}
