/*
 * Sets the floor sprite from the saved CurrentFloorImage index on Awake, and returns floor sprites
 * by index.
 */
using UnityEngine;

public class AssignFloorImage : MonoBehaviour {
	
	public Sprite[] colorSprites;
	
	public SpriteRenderer thisRenderer;

	void Awake () {
		ChangeCharacter ();
	}
	
	public void ChangeCharacter()
	{
		// Without a renderer the saved floor is not applied.
		if (thisRenderer != null) {
			thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentFloorImage")];	
		}
	}
	
	public void SetFloorByID(int ID)
	{
		thisRenderer.sprite = colorSprites[ID];
	}
	
	public Sprite GetFloorDesign(int ID)
	{
		return(colorSprites[ID]);
	}
}
