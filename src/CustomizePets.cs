using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Preview of the pet that CustomizeButtonsPets is on.
/// </summary>
public class CustomizePets : MonoBehaviour {

	/// <summary>
	/// One sprite for each of the 31 pets, set on the object.
	/// </summary>
	public Sprite[] colorSprites;

	public void ChangeCharacter () {
		GetComponent<Image> ().sprite = colorSprites[CustomizeButtonsPets.skinNumber];
	}
}
