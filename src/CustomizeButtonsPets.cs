/*
 * Drives a pet selection screen. A static index from 0 to 30 is stepped left or right by UI
 * buttons or gamepad bumpers, and it wraps at both ends. Each step reruns SkinsButton, which
 * refreshes two CustomizePets previews and decides whether the chosen pet may be used. Most
 * indices are free; the rest are gated by player level, by key counters read from two other
 * classes, by a saved count of unlocked characters, or by a saved flag. The result goes into the
 * static canPlay, while the lock overlay and the UnlockNumber text show the requirement.
 */
using UnityEngine;

public class CustomizeButtonsPets : MonoBehaviour {

	/// <summary>
	/// Overlay shown while the selected pet's requirement is unmet. Every branch of SkinsButton
	/// sets its active state explicitly.
	/// </summary>
	public GameObject UNLOCKgameObject;
	/// <summary>
	/// This object and CHARACTERgameObject must each carry a CustomizePets component, because every
	/// matching branch of SkinsButton calls ChangeCharacter on both.
	/// </summary>
	public GameObject MAINCHARACTERgameObject;
    public GameObject CHARACTERgameObject;
    /// <summary>
    /// Must carry an UnlockNumber component. It gets TextNothing for usable pets, or the Customize
    /// method that belongs to a locked pet.
    /// </summary>
    public GameObject TEXTgameObject;
    /// <summary>
    /// Must carry a CharacterPetNumber component, whose DisplayNumber is called after every left or
    /// right step.
    /// </summary>
    public GameObject NUMBERgameObject;
    public Animation changeCharAnim;
    /// <summary>
    /// Static flag set true by either arrow and reset only in Start, so it records whether the
    /// index was changed since this screen started.
    /// </summary>
    public static bool changedSomething;
    /// <summary>
    /// Static selected index. The arrows keep it within 0 to 30 when it starts in that range. A
    /// value outside that range matches no branch in SkinsButton, so the previews, overlay, text
    /// and canPlay stay as they were.
    /// </summary>
    public static int skinNumber;
    public Animation textAnim;

	void Update ()
	{
		// Bumpers are polled only when at least one joystick name is reported and the shared
		// CharacterUnselect.switchInt equals 3; otherwise bumper presses do nothing here.
		if(Input.GetJoystickNames().Length > 0)
		{
			if(CharacterUnselect.switchInt == 3)
			{
				// GetButtonDown is true only on the frame of the press, so holding a bumper steps
				// once rather than every frame.
				if(Input.GetButtonDown("LeftBumper")) {
                    LeftButton();
                }

				if(Input.GetButtonDown("RightBumper")) {
					RightButton();
				}
			}
		}
	}
		
	void Start () {
        // Static fields keep their values across scene loads, so both are reset here before the
        // saved pet is applied.
        changedSomething = false;
        // Set before the refresh. SkinsButton then overrides it to false if the loaded pet is
        // locked.
        canPlay = true;
        // GetInt returns 0 when the key was never saved, so a first run starts on pet 0, which
        // needs no unlock.
        skinNumber = PlayerPrefs.GetInt("CurrentPet");
        // Runs the refresh once so the previews, overlay, text and canPlay match the loaded index
        // before any input arrives.
        SkinsButton();
    }

    public void RightButton()
    {
        changedSomething = true;
        // Wraps from the last index to the first: 30 - 31 = -1, and the increment below makes it
        // 0. Any other value just goes up by one, e.g. 5 becomes 6.
        if (skinNumber == 30)
            skinNumber -= 31;
        skinNumber++;
        // The index is already updated when the animation, the refresh and the number display run,
        // so all three see the new pet.
        changeCharAnim.Play("ScaleCharAnim");
        SkinsButton();
        NUMBERgameObject.GetComponent<CharacterPetNumber>().DisplayNumber();
        textAnim.Play();
    }

    public void LeftButton()
    {
        changedSomething = true;
        // Wraps from the first index to the last: 0 + 31 = 31, and the decrement below gives 30.
        // Otherwise the value drops by one, e.g. 7 becomes 6.
        if (skinNumber == 0)
            skinNumber += 31;
        skinNumber--;
        changeCharAnim.Play("ScaleCharAnim");
        SkinsButton();
        NUMBERgameObject.GetComponent<CharacterPetNumber>().DisplayNumber();
        textAnim.Play();
    }
     
	/// <summary>
	/// Refreshes all state for the current skinNumber. Each index has its own if block, and at most
	/// one of them matches. Free pets set canPlay true, hide the overlay and clear the text. Gated
	/// pets test a requirement and either do the same, or set canPlay false, show the overlay and
	/// call the UnlockNumber method for that pet. Every matching branch also refreshes both
	/// previews, whether or not the pet is locked, so a locked pet is still displayed.
	/// </summary>
	public void SkinsButton()
    {
        // Indices 0 to 5 have no requirement.
        if (skinNumber == 0)
        {
            canPlay = true;
            UNLOCKgameObject.SetActive(false);
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
        }
        if (skinNumber == 1)
        {
            canPlay = true;
            UNLOCKgameObject.SetActive(false);
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
        }
        if (skinNumber == 2)
        {
            canPlay = true;
            UNLOCKgameObject.SetActive(false);
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
        }
        if (skinNumber == 3)
        {
            canPlay = true;
            UNLOCKgameObject.SetActive(false);
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
        }
        if (skinNumber == 4)
        {
            canPlay = true;
            UNLOCKgameObject.SetActive(false);
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
        }
        if (skinNumber == 5)
        {
            canPlay = true;
            UNLOCKgameObject.SetActive(false);
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
        }	
		// Pets 6 and 7 need a saved Level of at least 20 and 30 respectively.
		if(skinNumber == 6)
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            // A missing Level key reads as 0 and keeps the pet locked. A Level of 25 unlocks pet 6
            // but not pet 7.
            if (PlayerPrefs.GetInt("Level") >= 20)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
            else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize68();
			}
		}
		if (skinNumber == 7)
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (PlayerPrefs.GetInt("Level") >= 30)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
            else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize69();
			}
		}
		if(skinNumber == 8)
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            // Pets 8 to 11 need CharacterKeysUnlockedText.counter2 of at least 2, 5, 7 and 10. The
            // counter is read only when this method runs, so a later change to it shows up on the
            // next refresh.
            if (CharacterKeysUnlockedText.counter2 >= 2)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize70();
			}
		}
		if(skinNumber == 9)
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (CharacterKeysUnlockedText.counter2 >= 5)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize71();
			}
		}
		if(skinNumber == 10)
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            // With counter2 at 6, pets 8 and 9 are usable and this pet stays locked until the
            // counter reaches 7.
            if (CharacterKeysUnlockedText.counter2 >= 7)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize72();
			}
		}
		if(skinNumber == 11)
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (CharacterKeysUnlockedText.counter2 >= 10)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize73();
			}
		}	
		if(skinNumber == 12)
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            // Pets 12 to 15 use the same thresholds of 2, 5, 7 and 10, but test
            // CharacterDemonKeysUnlockedText.counter2 instead.
            if (CharacterDemonKeysUnlockedText.counter2 >= 2)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize74();
			}
		}
		if(skinNumber == 13)
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (CharacterDemonKeysUnlockedText.counter2 >= 5)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize75();
			}
		}
		if(skinNumber == 14)
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (CharacterDemonKeysUnlockedText.counter2 >= 7)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize76();
			}
		}
		if(skinNumber == 15)
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (CharacterDemonKeysUnlockedText.counter2 >= 10)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize77();
			}
		}	
		if(skinNumber == 16) 
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            // Pets 16 to 24 need a saved CharactersUnlocked count of at least 20, 35, 50, 65, 70,
            // 75, 80, 85 and 90 in turn. A count of 68 unlocks pets 16 to 19 and leaves 20 to 24
            // locked.
            if (PlayerPrefs.GetInt("CharactersUnlocked") >= 20)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize78();
			}
		}
		if(skinNumber == 17) 
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (PlayerPrefs.GetInt("CharactersUnlocked") >= 35)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize79();
			}
		}
		if(skinNumber == 18) 
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (PlayerPrefs.GetInt("CharactersUnlocked") >= 50)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize80();
			}
		}
		if(skinNumber == 19) 
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (PlayerPrefs.GetInt("CharactersUnlocked") >= 65)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize81();
			}
		}
		if(skinNumber == 20) 
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            // The steps narrow to 5 from here on, so each extra group of five unlocked characters
            // opens one more pet up to 24.
            if (PlayerPrefs.GetInt("CharactersUnlocked") >= 70)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize82();
			}
		}
		if(skinNumber == 21) 
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (PlayerPrefs.GetInt("CharactersUnlocked") >= 75)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize83();
			}
		}
		if(skinNumber == 22) 
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (PlayerPrefs.GetInt("CharactersUnlocked") >= 80)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize84();
			}
		}
		if(skinNumber == 23) 
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (PlayerPrefs.GetInt("CharactersUnlocked") >= 85)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize85();
			}
		}
		if(skinNumber == 24) 
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            if (PlayerPrefs.GetInt("CharactersUnlocked") >= 90)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize86();
			}
		}
		// Indices 25 to 29 have no requirement.
		if(skinNumber == 25)
		{
            canPlay = true;
            UNLOCKgameObject.SetActive(false);
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
			TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
		}
		if(skinNumber == 26)
		{
			canPlay = true;
            UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
			TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
		}
		if(skinNumber == 27)
		{
			canPlay = true;
            UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
			TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
		}	
		if(skinNumber == 28)
		{
			canPlay = true;
            UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
			TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
		}
		if(skinNumber == 29)
		{
			canPlay = true;
            UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
			TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
		}
		if(skinNumber == 30) 
		{
            MAINCHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            CHARACTERgameObject.GetComponent<CustomizePets>().ChangeCharacter();
            // Pet 30 needs the saved flag Unlock107 to equal exactly 1. A missing key reads as 0,
            // and 0 or any other value keeps the pet locked.
            if (PlayerPrefs.GetInt("Unlock107") == 1)
			{
				canPlay = true;
                UNLOCKgameObject.SetActive(false);
				TEXTgameObject.GetComponent<UnlockNumber>().TextNothing();
			}
			else
			{
				canPlay = false;
                UNLOCKgameObject.SetActive(true);
				TEXTgameObject.GetComponent<UnlockNumber>().Customize116();
			}
		}
    }

    /// <summary>
    /// Public static result saying whether the selected pet may be used. The false initializer
    /// holds only until Start sets it true, after which SkinsButton updates it on every refresh
    /// that matches an index.
    /// </summary>
    public static bool canPlay = false;
}
