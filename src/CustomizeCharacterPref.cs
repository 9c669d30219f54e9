using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a character look on the Image of this object. GetCharacter gives the sprite of any look,
/// such as the choice of another player.
/// </summary>
public class CustomizeCharacterPref : MonoBehaviour {

	/// <summary>
	/// One sprite for each of the 150 looks, set on the object. Outline and shape objects hold
	/// their own sets.
	/// </summary>
	public Sprite[] colorSprites;

	/// <summary>
	/// Shows the look the main-menu picker is on, so a step shows at once, before it is saved.
	/// </summary>
	public void ChangeCharacter () {
		GetComponent<Image> ().sprite = colorSprites[CustomizeButtonsMM.skinNumber];
	}

	public Sprite GetCharacter (int number) {
		return colorSprites[number];
	}
}
