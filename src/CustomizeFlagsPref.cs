using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved flag on the Image of this object. GetFlag gives the sprite of any flag, such as the
/// choice of another player.
/// </summary>
public class CustomizeFlagsPref : MonoBehaviour {

	/// <summary>
	/// One sprite for each of the 65 flags, set on the object.
	/// </summary>
	public Sprite[] colorSprites;

	public void ChangeCharacter () {
		// A missing key reads 0, the first flag.
		GetComponent<Image> ().sprite = colorSprites[PlayerPrefs.GetInt ("CurrentFlag")];
	}

	public Sprite GetFlag (int number) {
		return colorSprites[number];
	}
}
