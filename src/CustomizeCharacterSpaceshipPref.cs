using UnityEngine;

/// <summary>
/// Sprites of the 15 spaceships. The spaceship picker and the profiles show GetSpaceship on an Image.
/// </summary>
public class CustomizeCharacterSpaceshipPref : MonoBehaviour {

	/// <summary>
	/// One sprite for each spaceship, set on the object.
	/// </summary>
	public Sprite[] colorSprites;

	public Sprite GetSpaceship (int number) {
		return colorSprites[number];
	}
}
