using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved board on the Image of this object. GetBoard gives the sprite of any board, such as the
/// choice of another player.
/// </summary>
public class CustomizeCharacterBoardPref : MonoBehaviour {

	/// <summary>
	/// One sprite for each of the 150 boards, set on the object.
	/// </summary>
	public Sprite[] colorSprites;

	public void ChangeCharacter () {
		// A missing key reads 0, the first board.
		GetComponent<Image> ().sprite = colorSprites[PlayerPrefs.GetInt ("CurrentBoard")];
	}

	public Sprite GetBoard (int number) {
		return colorSprites[number];
	}
}
