/*
 * Sets an Image to the sprite at the saved CurrentBackgroundImage index on Awake, or at a given
 * index.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssignBackgroundImage : MonoBehaviour {
	
	public Sprite[] colorSprites;
	
	public Image thisRenderer;

	void Awake () {
		ChangeCharacter ();
	}
	
	public void ChangeCharacter()
	{
		// An unset key reads as 0, giving the first sprite.
		thisRenderer.sprite = colorSprites[PlayerPrefs.GetInt("CurrentBackgroundImage")];
	}
	
	public void SetBackgroundByID(int ID)
	{
		thisRenderer.sprite = colorSprites[ID];
	}
}
