/*
 * Lets the player step through flag skins with the on-screen buttons or, when a joystick is
 * connected and CharacterUnselect.switchInt is 4, with the bumpers. The chosen index lives in the
 * static skinNumber, which Awake loads from the "CurrentFlag" pref. It wraps over 0 to 64, and
 * each change refreshes both CustomizeFlags previews and the number display.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class CustomizeButtonsFlags : MonoBehaviour {

	public GameObject MAINCHARACTERgameObject;
	public GameObject CHARACTERgameObject;
	public GameObject NUMBERgameObject;
	public static bool changedSomething = false;
	public static int skinNumber;
	
	public Animation changeCharAnim;

	public Animation textAnim;

	private void Update ()
	{
		if(Input.GetJoystickNames().Length > 0 && CharacterUnselect.switchInt == 4)
		{
			
			if (Input.GetButtonDown ("LeftBumper")) {
				LeftButton();
			}
			
			if (Input.GetButtonDown ("RightBumper")) {
				RightButton();
			}
			
		}
		
	}

	private void Awake ()
	{
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt ("CurrentFlag");
		SkinsButton ();
	}
	
	
	
	
	public void RightButton () {
		
		changedSomething = true;
		// Wraps 64 to 0: 64 - 65 = -1, and the increment below gives 0.
		if (skinNumber == 64) {
			skinNumber -= 65;
		}
		skinNumber++;	
		changeCharAnim.Play ("ScaleCharAnim");
		
		SkinsButton ();
		
		NUMBERgameObject.GetComponent<CharacterFlagNumber>().DisplayNumber();

		textAnim.Play ();
	}
	
	public void LeftButton () {
		changedSomething = true;
		// Wraps 0 to 64: 0 + 65 = 65, then the decrement gives 64.
		if (skinNumber == 0) {
			skinNumber += 65;
		}
		skinNumber--;
		changeCharAnim.Play ("ScaleCharAnim");
		
		SkinsButton ();
		
		NUMBERgameObject.GetComponent<CharacterFlagNumber>().DisplayNumber();

		textAnim.Play ();
	}
	
	
	public void SkinsButton () {	
		MAINCHARACTERgameObject.GetComponent<CustomizeFlags> ().ChangeCharacter ();
		CHARACTERgameObject.GetComponent<CustomizeFlags> ().ChangeCharacter ();
	}
	
	
	
}
