/*
 * On Awake, shows colorSprites at the saved CurrentBackgroundColor index on the Image; an unset
 * key reads as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssignBackgroundColor : MonoBehaviour {
	
	public Sprite[] colorSprites;
	public Image thisRenderer;

	void Awake () {

		ChangeCharacter ();

}
	

		public void ChangeCharacter()
	{
		thisRenderer.sprite = colorSprites [PlayerPrefs.GetInt ("CurrentBackgroundColor")];
		}
}
