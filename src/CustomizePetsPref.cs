using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved pet on the Image of this object. GetPet gives the sprite of any pet, such as the
/// choice of another player.
/// </summary>
public class CustomizePetsPref : MonoBehaviour {

	/// <summary>
	/// One sprite for each of the 31 pets, set on the object.
	/// </summary>
	public Sprite[] colorSprites;

	public void ChangeCharacter () {
		// A missing key reads 0, the first pet.
		GetComponent<Image> ().sprite = colorSprites[PlayerPrefs.GetInt ("CurrentPet")];
	}

	public Sprite GetPet (int number) {
		return colorSprites[number];
	}
}
