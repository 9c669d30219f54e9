/*
 * Picks a portal sprite from four arrays according to the Teleporter's entrance and above-other
 * flags, indexing with the saved portal color preferences. There is no Awake, so ChangeCharacter
 * runs only when other code calls it.
 */
using UnityEngine;

public class AssignPortal : MonoBehaviour {

	public Sprite[] entranceDownSprites;
	public Sprite[] entranceUpSprites;

	public Sprite[] exitDownSprites;
	public Sprite[] exitUpSprites;

	public SpriteRenderer thisRenderer;
	public Teleporter thisTeleporter;

	public void ChangeCharacter(){

		// Check if we're an entrance or exit
		bool isEntrance = thisTeleporter.GetEntranceFlag ();

		// Check if we're the top or bottom
		bool isTopPortal = thisTeleporter.GetAboveOtherTeleporterFlag ();


		// Change Sprite
		if (isEntrance) {
			// Top portals use the CurrentDownPortal index and bottom ones the CurrentUpPortal
			// index, for entrances and exits alike.
			if (isTopPortal) {
				thisRenderer.sprite = entranceDownSprites [PlayerPrefs.GetInt ("CurrentDownPortal")];
			} else {
				thisRenderer.sprite = entranceUpSprites [PlayerPrefs.GetInt ("CurrentUpPortal")];
			}
		} else {

			if (isTopPortal) {
				thisRenderer.sprite = exitDownSprites [PlayerPrefs.GetInt ("CurrentDownPortal")];
			} else {
				thisRenderer.sprite = exitUpSprites [PlayerPrefs.GetInt ("CurrentUpPortal")];
			}
		}


	}

}
