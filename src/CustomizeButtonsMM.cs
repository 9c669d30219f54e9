/*
 * Runs a skin carousel over the indices 0 to 149. The controller bumpers or the public step
 * handlers move a static index forward or back, wrapping at either end, and each step reruns a
 * lookup that refreshes two character displays and decides whether the current skin may be played.
 * Awake seeds the index from the "CurrentCharacter" PlayerPrefs entry and runs the lookup at once,
 * so the displays and lock state match the saved choice before the first frame. For most indices
 * the lookup reads a PlayerPrefs flag: a value of 1 hides the lock overlay and sets canPlay, and
 * any other value shows the overlay and clears canPlay. Two ranges have no flag and are always
 * playable. The three static fields are the outward state, and other scripts can read them without
 * a reference to this component.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// As a MonoBehaviour, Unity calls Awake once when the object loads and Update on every frame while
/// it is enabled. All three GameObject fields must be assigned in the Inspector. SkinsButton uses
/// them in every branch it takes, starting with the call made from Awake.
/// </summary>
public class CustomizeButtonsMM : MonoBehaviour {



	/// <summary>
	/// This overlay is switched by the lock check. SetActive(true) runs when the current skin's
	/// flag is not 1, and SetActive(false) runs otherwise. Each matching branch sets this object
	/// and canPlay together, so after a branch runs the overlay is active exactly when canPlay is
	/// false.
	/// </summary>
	public GameObject UNLOCKgameObject;
	/// <summary>
	/// This object must carry a CustomizeCharacterPref component. Each matching branch calls
	/// ChangeCharacter on it first and on CHARACTERgameObject second. If the component is absent,
	/// GetComponent returns null and the call throws, which ends the rest of that branch. In the
	/// gated blocks that happens before the lock state is updated.
	/// </summary>
	public GameObject MAINCHARACTERgameObject;
	/// <summary>
	/// This second display is refreshed in lockstep with MAINCHARACTERgameObject. Its component is
	/// looked up again on every call and is not cached, so a component swapped at runtime is picked
	/// up on the next step.
	/// </summary>
	public GameObject CHARACTERgameObject;

	/// <summary>
	/// Either step handler sets this flag to true, and within this class only Awake clears it. It
	/// therefore records whether the player has stepped at least once since this component loaded,
	/// not whether the index differs from the saved one. Stepping right and then left still leaves
	/// it true.
	/// </summary>
	public static bool changedSomething = false;
	/// <summary>
	/// Holds the result of the most recent lock check. Awake sets it to true before the first
	/// lookup. When skinNumber falls outside 0 to 149, no branch runs and the flag keeps whatever
	/// value it already had.
	/// </summary>
	public static bool canPlay = false;
	/// <summary>
	/// Index of the skin on show. Because the field is static, every instance of this component
	/// shares one value. It is read from PlayerPrefs in Awake, but this class never writes it back.
	/// The step handlers keep it within 0 to 149 only if it starts inside that range.
	/// </summary>
	public static int skinNumber;

	/// <summary>
	/// Polls the controller once per frame. When Input.GetJoystickNames returns an empty array, the
	/// whole body is skipped, and only direct calls to the public handlers can change the skin.
	/// </summary>
	void Update () {
		if(Input.GetJoystickNames().Length > 0){
			// The bumpers act only while CharacterUnselect.switchInt is 0 and
			// PlayerProfile.inProfileBool is false. When either test fails, a press made that
			// frame is dropped, not queued, because GetButtonDown reports it only on the frame it
			// happens.
			if(CharacterUnselect.switchInt == 0 && PlayerProfile.inProfileBool == false){
				// GetButtonDown is true only on the frame the button goes down, so holding a
				// bumper advances one skin, not one skin per frame. The name must exist in the
				// Input Manager, or Unity throws an ArgumentException here.
				if(Input.GetButtonDown("LeftBumper")){
					LeftButton();
				}
				// This check is separate from the left bumper. If both bumpers are pressed on the
				// same frame, the index steps left and then right and ends where it started.
				// SkinsButton still runs twice and changedSomething still becomes true.
				if(Input.GetButtonDown("RightBumper")){
					RightButton();
				}			
			} 
		}	
	}

	/// <summary>
	/// Runs once when the component loads. Static fields keep their values when a scene is
	/// reloaded, so resetting them here stops values left from an earlier visit to this screen from
	/// carrying over.
	/// </summary>
	void Awake(){
		// The change flag starts false, so only a step taken on this visit can set it.
		changedSomething = false;
		// canPlay is forced to true first. If the saved index matches no branch in SkinsButton,
		// this value is what remains, instead of a locked state left over from earlier.
		canPlay = true;
		// GetInt returns 0 when the key has never been written, so a first run starts on skin 0,
		// which is one of the indices that are always playable.
		skinNumber = PlayerPrefs.GetInt("CurrentCharacter");
		// Called at once so both displays and the overlay show the saved skin. Only SkinsButton
		// toggles UNLOCKgameObject, so without this call the overlay would stay in whatever state
		// the scene was saved with until the first step.
		SkinsButton();
	}

	/// <summary>
	/// Public, so it can be called from outside as well as from Update. Steps forward through 0 to
	/// 149 and wraps from 149 back to 0.
	/// </summary>
	public void RightButton(){
		// The flag is set before the refresh, so it is already true while SkinsButton runs.
		changedSomething = true;
		// Wraparound trace: at 149 the index becomes 149 - 150 = -1, and the increment below turns
		// it into 0. Any other value is only incremented. For example, a stored 200 becomes 201,
		// which still matches no branch.
		if(skinNumber == 149){
			skinNumber = skinNumber - 150;
		}
		// The increment comes after the wrap adjustment, so this one line serves both the normal
		// step and the wrapped step.
		skinNumber++;
		// The refresh must come after the change. Without it, the index would move while the
		// displays, the overlay and canPlay still described the previous skin.
		SkinsButton();
	}

	/// <summary>
	/// Mirror of RightButton: steps backward and wraps from 0 to 149. It is public like its
	/// counterpart, so both directions are available to callers outside Update.
	/// </summary>
	public void LeftButton(){
		changedSomething = true;
		// Wraparound trace: at 0 the index becomes 0 + 150 = 150, and the decrement below turns it
		// into 149, the highest index SkinsButton handles. A negative stored value is only
		// decreased further and matches no branch.
		if(skinNumber == 0){
			skinNumber = skinNumber + 150;
		}
		skinNumber--;
		// Every step ends in a full lookup. Even a skin that has already been seen is checked
		// again against PlayerPrefs, so the result reflects the current flags.
		SkinsButton();
	}

	/// <summary>
	/// Maps skinNumber to its unlock rule with one if per index from 0 to 149. The tests are
	/// independent ifs, not else-ifs, so all 150 comparisons run on every call. No statement in
	/// this method writes skinNumber. A value outside 0 to 149 matches nothing, which leaves
	/// canPlay, the overlay and both displays as they were.
	/// </summary>
	public void SkinsButton(){
		// Indices 0 to 3 have no unlock flag. They are always playable, so the overlay is hidden
		// without reading PlayerPrefs.
		if(skinNumber == 0){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			// In the always-playable blocks, canPlay and the overlay are set before
			// ChangeCharacter runs. Anything that reads canPlay during that call already sees
			// true.
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		// Index 1, like 0, 2 and 3, runs the same unconditional body. Each needs its own block
		// because an index without a block would leave the previous skin's lock state on screen.
		if(skinNumber == 1){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 2){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 3){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		// From index 4 on, the order changes: the displays are refreshed first and the flag is
		// checked afterward. ChangeCharacter therefore runs while canPlay still holds the previous
		// skin's result. Index 4 reads Unlock1, and indices 4 to 47 use key number = index - 3.
		if(skinNumber == 4){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			// Only a stored value of exactly 1 unlocks the skin. A missing key reads as 0, and any
			// other number, such as 2 or -1, also falls through to the locked branch.
			if(PlayerPrefs.GetInt("Unlock1") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				// SetActive(true) on an object that is already active has no further effect, so
				// showing several locked skins in a row leaves the overlay up without flicker from
				// this code.
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 5 reads Unlock2, because 5 - 3 = 2.
		if(skinNumber == 5){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			// PlayerPrefs.GetInt reads the stored value on every call. A flag set to 1 elsewhere
			// takes effect the next time this index is shown, without reloading the screen.
			if(PlayerPrefs.GetInt("Unlock2") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 6){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock3") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 7){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock4") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 8){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock5") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 9 reads Unlock6, because 9 - 3 = 6.
		if(skinNumber == 9){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock6") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 10 reads Unlock7, because 10 - 3 = 7.
		if(skinNumber == 10){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock7") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 11){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock8") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 12){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock9") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 13){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock10") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 14){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock11") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 15){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock12") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 16){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock13") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 17){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock14") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 18){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock15") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 19){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock16") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 20 reads Unlock17, because 20 - 3 = 17. Every gated block repeats the same shape:
		// two refreshes, a flag test, then a paired update of canPlay and the overlay. A change to
		// the lock behavior has to be made in each block separately.
		if(skinNumber == 20){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock17") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 21){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock18") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 22){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock19") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 23){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock20") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 24 reads Unlock21, because 24 - 3 = 21.
		if(skinNumber == 24){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock21") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 25){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock22") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 26){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock23") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 27){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock24") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 28){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock25") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 29){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock26") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 30){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock27") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 31){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock28") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 32){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock29") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 33){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock30") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 34 reads Unlock31, because 34 - 3 = 31.
		if(skinNumber == 34){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock31") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 35){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock32") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 36){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock33") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 37){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock34") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 38){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock35") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 39){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock36") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 40){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock37") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 41){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock38") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 42){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock39") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 43){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock40") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 44 reads Unlock41, because 44 - 3 = 41.
		if(skinNumber == 44){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock41") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 45){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock42") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 46){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock43") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 47 reads Unlock44, the last key in the run that uses index - 3.
		if(skinNumber == 47){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock44") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 48){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock74") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 49){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock74") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// From index 50 the key number is index - 5. Index 50 reads Unlock45, and the run
		// continues through index 78, which reads Unlock73.
		if(skinNumber == 50){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock45") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 51){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock46") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 52){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock47") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 53){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock48") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 54){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock49") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 55){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock50") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 56){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock51") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 57){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock52") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 58){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock53") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 59){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock54") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 60 reads Unlock55, because 60 - 5 = 55.
		if(skinNumber == 60){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock55") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 61){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock56") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 62){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock57") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 63){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock58") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 64){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock59") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 65){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock60") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 66){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock61") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 67){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock62") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 68){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock63") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 69){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock64") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 70){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock65") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 71){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock66") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 72){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock67") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 73){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock68") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 74 reads Unlock69, because 74 - 5 = 69. The key a block reads comes from the
		// offset for its range, not from the number in the index.
		if(skinNumber == 74){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock69") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 75){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock70") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 76){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock71") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 77){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock72") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 78 reads Unlock73, which closes the run that uses index - 5.
		if(skinNumber == 78){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock73") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// From index 79 to 98 the key number equals the index, so index 79 reads Unlock79.
		if(skinNumber == 79){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock79") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 80){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock80") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 81){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock81") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 82){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock82") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 83){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock83") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 84 reads Unlock84.
		if(skinNumber == 84){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock84") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 85){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock85") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 86){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock86") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 87){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock87") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 88){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock88") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 89){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock89") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 90){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock90") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 91){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock91") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 92){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock92") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 93){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock93") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 94){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock94") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 95){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock95") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 96){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock96") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 97){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock97") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 98 reads Unlock98, the last block in which the key number equals the index.
		if(skinNumber == 98){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock98") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// From index 99 to 104 the key number is index + 1. Index 99 reads Unlock100, and index
		// 104 reads Unlock105.
		if(skinNumber == 99){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock100") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 100){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock101") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 101){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock102") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 102){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock103") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 103){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock104") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 104 reads Unlock105, because 104 + 1 = 105.
		if(skinNumber == 104){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock105") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Indices 105 to 124 have no unlock flag. Like 0 to 3, they set canPlay and hide the
		// overlay before refreshing the displays, so none of these twenty skins ever shows the
		// lock.
		if(skinNumber == 105){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		// Index 106 has the same body as 105. A separate block is still needed, because an index
		// with no block would keep the previous skin's canPlay and overlay state.
		if(skinNumber == 106){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 107){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 108){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 109){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 110){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 111){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 112){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 113){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 114){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 115){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 116){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 117){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 118){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 119){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 120){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 121){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 122){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		if(skinNumber == 123){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		// Index 124 is the last free index. Flag checks resume at 125 with a new offset.
		if(skinNumber == 124){
			CustomizeButtonsMM.canPlay = true;
			UNLOCKgameObject.SetActive(false);
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
		}
		// From index 125 to 144 the key number is index - 19, so index 125 reads Unlock106.
		if(skinNumber == 125){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock106") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 126){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock107") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 127){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock108") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 128){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock109") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 129){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock110") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 130){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock111") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 131){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock112") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 132){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock113") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 133){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock114") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 134 reads Unlock115, because 134 - 19 = 115.
		if(skinNumber == 134){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock115") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 135){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock116") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 136){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock117") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 137){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock118") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 138){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock119") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 139){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock120") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 140){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock121") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 141){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock122") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 142){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock123") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 143){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock124") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 144 reads Unlock125, which ends the run that uses index - 19.
		if(skinNumber == 144){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock125") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Indices 145 to 149 read Unlock201 to Unlock205, so the key number is index + 56. Index
		// 145 reads Unlock201.
		if(skinNumber == 145){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock201") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 146){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock202") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		if(skinNumber == 147){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock203") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 148 reads Unlock204, because 148 + 56 = 204.
		if(skinNumber == 148){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock204") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
		// Index 149 is the top of the range. RightButton wraps from here to 0, and LeftButton
		// wraps from 0 to here. Adding a skin after it means changing the 149 and 150 constants in
		// both handlers together with adding a new block here.
		if(skinNumber == 149){
			MAINCHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			CHARACTERgameObject.GetComponent<CustomizeCharacterPref>().ChangeCharacter();
			if(PlayerPrefs.GetInt("Unlock205") == 1){
				CustomizeButtonsMM.canPlay = true;
				UNLOCKgameObject.SetActive(false);
			} else {
				CustomizeButtonsMM.canPlay = false;
				UNLOCKgameObject.SetActive(true);
			}
		}
	}
}
