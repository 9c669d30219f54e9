/*
 * Shows the sprite at CustomizeTrailColor.skinNumber; colorSprites needs 36 entries for indices
 * 0..35.
 */
using UnityEngine;

public class TrailColorNumber : MonoBehaviour {

	public Sprite[] colorSprites;
	public UnityEngine.UI.Image thisRenderer;
	
	void Start()
	{
		DisplayNumber ();
	}
	
	public void DisplayNumber()
	{
		thisRenderer.sprite = colorSprites[CustomizeTrailColor.skinNumber];
	}
}
