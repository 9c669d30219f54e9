using UnityEngine;

/// <summary>
/// Sprites of the 15 flying cars. The profiles show GetCar on an Image.
/// </summary>
public class CustomizeCharacterFlyingCarPref : MonoBehaviour {

	/// <summary>
	/// One sprite for each flying car, set on the object.
	/// </summary>
	public Sprite[] colorSprites;

	public Sprite GetCar (int number) {
		return colorSprites[number];
	}
}
