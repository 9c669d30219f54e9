using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Character picker of the customize screen over looks 0 to 149, the same looks and unlock flags
/// as CustomizeButtonsMM. A locked look is still previewed; canPlay, the lock overlay and the hint
/// follow its flag. CharacterUnselect saves skinNumber to CurrentCharacter. The jetpack and board
/// pickers share the flags and hints below.
/// </summary>
public class CustomizeButtons : MonoBehaviour {

	public GameObject UNLOCKgameObject;
	/// <summary>
	/// This object and CHARACTERgameObject each carry an Image and a CustomizeCharacterPref.
	/// </summary>
	public GameObject MAINCHARACTERgameObject;
	public GameObject CHARACTERgameObject;
	public GameObject TEXTgameObject;
	public GameObject NUMBERgameObject;
	public static bool changedSomething;
	public static int skinNumber;
	public static bool canPlay = false;

	public Animation changeCharAnim;

	public Animation textAnim;

	void Update () {
		// Bumpers act only with a joystick connected and only while switchInt is 0.
		if (Input.GetJoystickNames ().Length > 0 && CharacterUnselect.switchInt == 0) {

			if (Input.GetButtonDown ("LeftBumper")) {
				LeftButton ();
			}

			if (Input.GetButtonDown ("RightBumper")) {
				RightButton ();
			}
		}
	}

	void Awake () {
		changedSomething = false;
		canPlay = true;
		// A missing key reads 0, a free look.
		skinNumber = PlayerPrefs.GetInt ("CurrentCharacter");
		SkinsButton ();
	}

	public void RightButton () {
		changedSomething = true;
		// 149 - 150 = -1, then the increment gives 0.
		if (skinNumber == 149) {
			skinNumber -= 150;
		}
		skinNumber++;
		changeCharAnim.Play ("ScaleCharAnim");

		SkinsButton ();

		NUMBERgameObject.GetComponent<CharacterNumber> ().DisplayNumber ();

		textAnim.Play ();
	}

	public void LeftButton () {
		changedSomething = true;
		// 0 + 150 = 150, then the decrement gives 149.
		if (skinNumber == 0) {
			skinNumber += 150;
		}
		skinNumber--;
		changeCharAnim.Play ("ScaleCharAnim");

		SkinsButton ();

		NUMBERgameObject.GetComponent<CharacterNumber> ().DisplayNumber ();

		textAnim.Play ();
	}

	public void SkinsButton () {
		ShowLook (MAINCHARACTERgameObject);
		ShowLook (CHARACTERgameObject);

		canPlay = IsUnlocked (skinNumber);
		UNLOCKgameObject.SetActive (!canPlay);
		ShowHint (TEXTgameObject.GetComponent<UnlockNumber> (), skinNumber);
	}

	void ShowLook (GameObject look) {
		look.GetComponent<Image> ().sprite = look.GetComponent<CustomizeCharacterPref> ().GetCharacter (skinNumber);
	}

	/// <summary>
	/// The UnlockN flag of a look, as CustomizeButtonsMM reads it, or null for a free look (0 to 3
	/// and 105 to 124).
	/// </summary>
	public static string UnlockKey (int look) {
		if (look < 4 || (look >= 105 && look <= 124)) {
			return null;
		}
		if (look <= 47) {
			return "Unlock" + (look - 3);
		}
		// Looks 48 and 49 share one flag.
		if (look <= 49) {
			return "Unlock74";
		}
		if (look <= 78) {
			return "Unlock" + (look - 5);
		}
		if (look <= 98) {
			return "Unlock" + look;
		}
		if (look <= 104) {
			return "Unlock" + (look + 1);
		}
		if (look <= 144) {
			return "Unlock" + (look - 19);
		}
		return "Unlock" + (look + 56);
	}

	/// <summary>
	/// Only the exact value 1 unlocks; a missing key reads 0.
	/// </summary>
	public static bool IsUnlocked (int look) {
		string key = UnlockKey (look);
		return key == null || PlayerPrefs.GetInt (key) == 1;
	}

	/// <summary>
	/// Free looks 105 to 124 credit their creators; a locked look names what unlocks it; any other
	/// look clears the hint.
	/// </summary>
	public static void ShowHint (UnlockNumber hint, int look) {
		if (look >= 105 && look <= 124) {
			CallHint (hint, "CustomizeYouTuber" + (look - 104).ToString ("00"));
			return;
		}
		if (IsUnlocked (look)) {
			hint.TextNothing ();
			return;
		}
		CallHint (hint, "Customize" + HintNumber (int.Parse (UnlockKey (look).Substring (6))).ToString ("00"));
	}

	/// <summary>
	/// The UnlockNumber tip that describes flag UnlockN. The tips are numbered in screen order, so
	/// from flag 45 on they are shifted against the flags.
	/// </summary>
	static int HintNumber (int unlock) {
		// Flags 45 to 54 and 111 to 115 come from the prize box.
		if ((unlock >= 45 && unlock <= 54) || (unlock >= 111 && unlock <= 115)) {
			return 45;
		}
		if (unlock <= 44) {
			return unlock;
		}
		if (unlock <= 73) {
			return unlock - 9;
		}
		if (unlock == 74) {
			return 65;
		}
		if (unlock <= 98) {
			return unlock + 10;
		}
		if (unlock <= 110) {
			return unlock + 9;
		}
		if (unlock <= 125) {
			return unlock + 4;
		}
		return unlock - 1;
	}

	static void CallHint (UnlockNumber hint, string name) {
		// Flag 26 has no tip: InitOptions sets it on every launch.
		System.Reflection.MethodInfo method = typeof(UnlockNumber).GetMethod (name);
		if (method != null) {
			method.Invoke (hint, null);
		} else {
			hint.TextNothing ();
		}
	}
}
