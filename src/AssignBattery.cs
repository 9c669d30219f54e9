/*
 * On Awake, shows the colorSprites entry at the saved CurrentBattery index; an unset key reads as
 * 0.
 */
using UnityEngine;

public class AssignBattery : MonoBehaviour {
	
	public Sprite[] colorSprites;
	public SpriteRenderer thisRenderer;

	void Awake () {

		ChangeCharacter ();

}
	

		public void ChangeCharacter()
	{
		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentBattery")];
		}
}
