using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Preview of the flying car that CustomizeButtonsFlyingCar is on.
/// </summary>
public class CustomizeCharacterFlyingCar : MonoBehaviour {

	/// <summary>
	/// One sprite for each of the 15 flying cars, set on the object.
	/// </summary>
	public Sprite[] colorSprites;

	public void ChangeCharacter () {
		GetComponent<Image> ().sprite = colorSprites[CustomizeButtonsFlyingCar.skinNumber];
	}
}
