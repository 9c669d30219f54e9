using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved jetpack on the Image of this object. GetJetpack gives the sprite of any jetpack, such as the
/// choice of another player.
/// </summary>
public class CustomizeCharacterJetpackPref : MonoBehaviour {

	/// <summary>
	/// One sprite for each of the 150 jetpacks, set on the object.
	/// </summary>
	public Sprite[] colorSprites;

	public void ChangeCharacter () {
		// A missing key reads 0, the first jetpack.
		GetComponent<Image> ().sprite = colorSprites[PlayerPrefs.GetInt ("CurrentJetpack")];
	}

	public Sprite GetJetpack (int number) {
		return colorSprites[number];
	}
}
