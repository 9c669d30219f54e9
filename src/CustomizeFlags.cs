using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Preview of the flag that CustomizeButtonsFlags is on.
/// </summary>
public class CustomizeFlags : MonoBehaviour {

	/// <summary>
	/// One sprite for each of the 65 flags, set on the object.
	/// </summary>
	public Sprite[] colorSprites;

	public void ChangeCharacter () {
		GetComponent<Image> ().sprite = colorSprites[CustomizeButtonsFlags.skinNumber];
	}
}
