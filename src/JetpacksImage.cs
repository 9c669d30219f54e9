using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Jetpack image of the old customize screen. CustomizeScript steps skinNumber through 0 to 11.
/// </summary>
public class JetpacksImage : MonoBehaviour {

	public static int skinNumber;

	/// <summary>
	/// One sprite for each of the 12 choices, set on the object.
	/// </summary>
	public Sprite[] colorSprites;

	public void ChangeCustomize () {
		GetComponent<Image> ().sprite = colorSprites[skinNumber];
	}
}
