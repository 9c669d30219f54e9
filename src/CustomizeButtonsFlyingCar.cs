/*
 * Lets the player step through flying-car skins 0 to 14 with buttons or, when a joystick is
 * connected and CharacterUnselect.switchInt is 6, with the bumpers. The static skinNumber is
 * loaded from the "CurrentFlyingCar" pref in Awake, and each button updates it before calling
 * SkinsButton. SkinsButton refreshes the four CustomizeCharacterFlyingCar previews and decides
 * whether the index is unlocked. Index 0 needs nothing, indices 1 to 9 need five PlayerPrefs
 * unlock flags, and indices 10 to 14 need a minimum "Level" pref. The result goes to the static
 * canPlay, the UNLOCKgameObject overlay and the UnlockNumber text.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class CustomizeButtonsFlyingCar : MonoBehaviour {

	public GameObject flyingcarGO;
	public GameObject flyingcarGO2;
	public GameObject spaceshipGO;
	public GameObject spaceshipGO2;
	public GameObject UNLOCKgameObject;
	public GameObject MAINCHARACTERgameObject;
	public GameObject CHARACTERgameObject;
	public GameObject LEFTCHARACTERgameObject;
	public GameObject RIGHTCHARACTERgameObject;
	public GameObject TEXTgameObject;
	public GameObject NUMBERgameObject;
	/// <summary>
	/// Static; Awake resets it to false and either button sets it to true, so it stays true after
	/// the first step until the next Awake.
	/// </summary>
	public static bool changedSomething;
	public static int skinNumber;
	/// <summary>
	/// Static result of the unlock check for the current index. Awake sets it true first, so an
	/// index outside 0 to 14, which matches no branch in SkinsButton, leaves it true.
	/// </summary>
	public static bool canPlay = false;
	
	public Animation changeCharAnim;

	public Animation textAnim;
	
	/// <summary>
	/// False until the first SkinsButton call ends, so the call made from Awake leaves the
	/// flying-car and spaceship objects as the scene set them.
	/// </summary>
	bool changeSprite;
	
	private void Update ()
	{
		if(Input.GetJoystickNames().Length > 0 && CharacterUnselect.switchInt == 6)
		{
			
			if (Input.GetButtonDown ("LeftBumper")) {
				LeftButton();
			}
			
			if (Input.GetButtonDown ("RightBumper")) {
				RightButton();
			}
			
		}
		
	}

	 /// <summary>
	 /// canPlay is set before SkinsButton so a stored index that matches no branch still counts as
	 /// playable.
	 /// </summary>
	 void Awake() {
		changedSomething = false;
		canPlay = true;
		skinNumber = PlayerPrefs.GetInt ("CurrentFlyingCar");
		SkinsButton ();
	}
	
	
	
	
	public void RightButton () {
		
		changedSomething = true;
		// Wraps 14 to 0: 14 - 15 = -1, and the increment below gives 0.
		if (skinNumber == 14) {
			skinNumber -= 15;
		}
		skinNumber++;	
		changeCharAnim.Play ("ScaleCharAnim");
		
		// skinNumber must already hold the new index here, because every unlock branch in
		// SkinsButton reads it.
		SkinsButton ();
		
		NUMBERgameObject.GetComponent<CharacterFlyingCarNumber>().DisplayNumber();
		
		textAnim.Play ();
		
	}
	
	public void LeftButton () {
		changedSomething = true;
		// Wraps 0 to 14: 0 + 15 = 15, then the decrement gives 14.
		if (skinNumber == 0) {
			skinNumber += 15;
		}
		skinNumber--;
		changeCharAnim.Play ("ScaleCharAnim");
		
		SkinsButton ();
		
		NUMBERgameObject.GetComponent<CharacterFlyingCarNumber>().DisplayNumber();

		textAnim.Play ();
	}
	
	

	public void SkinsButton () {
		
		// Runs on every call except the first: both flying-car objects are shown and both
		// spaceship objects are hidden.
		if (changeSprite) {
			flyingcarGO.SetActive (true);
			flyingcarGO2.SetActive (true);
			spaceshipGO.SetActive (false);
			spaceshipGO2.SetActive (false);
		}
		changeSprite = true;
		
		// The branches below are separate ifs, not else-ifs. Nothing inside them changes
		// skinNumber, so at most one of them runs. Index 0 has no unlock condition and always
		// clears the overlay.
		if (skinNumber == 0) {
			canPlay = true;
			
			UNLOCKgameObject.SetActive (false);
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
		}
		
		if (skinNumber == 1) {
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// All five keys must equal 1. PlayerPrefs.GetInt returns 0 for a key that was never
			// saved, so any unsaved key keeps the skin locked.
			if (PlayerPrefs.GetInt("Unlock5") == 1 && PlayerPrefs.GetInt("Unlock6") == 1
			    && PlayerPrefs.GetInt("Unlock7") == 1 && PlayerPrefs.GetInt("Unlock8") == 1
			   	&& PlayerPrefs.GetInt("Unlock63") == 1)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				// Each locked index calls its own Customize100N method on UnlockNumber, where N
				// matches the index.
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1001();
			}
			
		}
		
		if (skinNumber == 2) {
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// Index 2 needs Unlock9 to Unlock12 plus Unlock64, following the same all-five rule as
			// index 1.
			if (PlayerPrefs.GetInt("Unlock9") == 1 && PlayerPrefs.GetInt("Unlock10") == 1
			    && PlayerPrefs.GetInt("Unlock11") == 1 && PlayerPrefs.GetInt("Unlock12") == 1
			   	&& PlayerPrefs.GetInt("Unlock64") == 1)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1002();
			}
		}
		
		if (skinNumber == 3) {
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// Index 3 needs Unlock13 to Unlock16 plus Unlock65.
			if (PlayerPrefs.GetInt("Unlock13") == 1 && PlayerPrefs.GetInt("Unlock14") == 1
			    && PlayerPrefs.GetInt("Unlock15") == 1 && PlayerPrefs.GetInt("Unlock16") == 1
			   	&& PlayerPrefs.GetInt("Unlock65") == 1)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1003();
			}
			
		}
	
		if (skinNumber == 4) {
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
						
			// Index 4 needs Unlock17 to Unlock20 plus Unlock66.
			if (PlayerPrefs.GetInt("Unlock17") == 1 && PlayerPrefs.GetInt("Unlock18") == 1
			    && PlayerPrefs.GetInt("Unlock19") == 1 && PlayerPrefs.GetInt("Unlock20") == 1
			   	&& PlayerPrefs.GetInt("Unlock66") == 1)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1004();
			}
			
		}
		
		if (skinNumber == 5) {
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
						
						// Index 5 needs Unlock21 to Unlock24 plus Unlock67.
						if (PlayerPrefs.GetInt("Unlock21") == 1 && PlayerPrefs.GetInt("Unlock22") == 1
			    && PlayerPrefs.GetInt("Unlock23") == 1 && PlayerPrefs.GetInt("Unlock24") == 1
			   	&& PlayerPrefs.GetInt("Unlock67") == 1)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1005();
			}
			
		}
		
		if (skinNumber == 6) {
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
					
					// Index 6 needs Unlock29 to Unlock32 plus Unlock68.
					if (PlayerPrefs.GetInt("Unlock29") == 1 && PlayerPrefs.GetInt("Unlock30") == 1
			    && PlayerPrefs.GetInt("Unlock31") == 1 && PlayerPrefs.GetInt("Unlock32") == 1
			   	&& PlayerPrefs.GetInt("Unlock68") == 1)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1006();
			}
			
		}
		
		if (skinNumber == 7) {
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// Index 7 needs Unlock59 to Unlock62 plus Unlock73.
			if (PlayerPrefs.GetInt("Unlock59") == 1 && PlayerPrefs.GetInt("Unlock60") == 1
				    && PlayerPrefs.GetInt("Unlock61") == 1 && PlayerPrefs.GetInt("Unlock62") == 1
				   	&& PlayerPrefs.GetInt("Unlock73") == 1)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1007();
			}
			
		}
		
		
		if (skinNumber == 8) {
			
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// Index 8 needs the consecutive keys Unlock79 to Unlock83.
			if (PlayerPrefs.GetInt("Unlock79") == 1 && PlayerPrefs.GetInt("Unlock80") == 1
				    && PlayerPrefs.GetInt("Unlock81") == 1 && PlayerPrefs.GetInt("Unlock82") == 1
				   	&& PlayerPrefs.GetInt("Unlock83") == 1)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1008();
			}
			
			
		}
		
		if (skinNumber == 9) {
			
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// Index 9 needs the consecutive keys Unlock84 to Unlock88.
			if (PlayerPrefs.GetInt("Unlock84") == 1 && PlayerPrefs.GetInt("Unlock85") == 1
				    && PlayerPrefs.GetInt("Unlock86") == 1 && PlayerPrefs.GetInt("Unlock87") == 1
				   	&& PlayerPrefs.GetInt("Unlock88") == 1)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1009();
			}
			
			
		}
		
		if (skinNumber == 10) {
			
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// From index 10 on, the condition is a level threshold instead of flags. "Level" 4
			// stays locked and shows Customize1010, while 5 or more unlocks. A missing "Level" key
			// reads 0, so the skin stays locked.
			if (PlayerPrefs.GetInt("Level") > 4)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1010();
			}
			
			
		}
		
		if (skinNumber == 11) {
			
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// Strictly greater than 9, so the player needs level 10 or more.
			if (PlayerPrefs.GetInt("Level") > 9)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1011();
			}
			
			
		}
		
		if (skinNumber == 12) {
			
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// Level 20 or more unlocks index 12.
			if (PlayerPrefs.GetInt("Level") > 19)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1012();
			}
			
			
		}
		
		if (skinNumber == 13) {
			
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// Level 40 or more unlocks index 13.
			if (PlayerPrefs.GetInt("Level") > 39)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1013();
			}
			
			
		}
		
		if (skinNumber == 14) {
			
			
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			CHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			LEFTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			RIGHTCHARACTERgameObject.GetComponent<CustomizeCharacterFlyingCar> ().ChangeCharacter ();
			
			// Level 60 or more unlocks index 14, the last index, which RightButton wraps back to
			// 0.
			if (PlayerPrefs.GetInt("Level") > 59)
			{
				canPlay = true;
			
				UNLOCKgameObject.SetActive (false);
				
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
				
			} else {				
				canPlay = false;
				
				UNLOCKgameObject.SetActive (true);
				
				TEXTgameObject.GetComponent<UnlockNumber>().Customize1014();
			}
			
			
		}
		
	}
	
	

}
