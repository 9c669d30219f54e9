using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spaceship picker over skins 0 to 14, with the conditions and hints of the flying-car picker:
/// skin 0 is always available, skins 1 to 9 need five achievement flags each, and skins 10 to 14
/// need a minimum level. The static canPlay holds whether the skin shown now is unlocked.
/// </summary>
public class CustomizeButtonsSpaceship : MonoBehaviour {

	public GameObject flyingcarGO;
	public GameObject flyingcarGO2;
	public GameObject spaceshipGO;
	public GameObject spaceshipGO2;
	public GameObject UNLOCKgameObject;
	/// <summary>
	/// This object and CHARACTERgameObject each carry an Image and a
	/// CustomizeCharacterSpaceshipPref.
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

	/// <summary>
	/// False until the first SkinsButton call, so the call from Awake leaves the spaceship and
	/// flying-car objects as the scene set them. Every later call shows the spaceships and hides
	/// the flying cars.
	/// </summary>
	bool changeSprite;

	/// <summary>
	/// The five UnlockN flags of skins 1 to 9: every achievement of levels 1 to 6 and 11 to 13.
	/// </summary>
	static readonly int[][] unlockFlags = {
		new int[] { 5, 6, 7, 8, 63 },
		new int[] { 9, 10, 11, 12, 64 },
		new int[] { 13, 14, 15, 16, 65 },
		new int[] { 17, 18, 19, 20, 66 },
		new int[] { 21, 22, 23, 24, 67 },
		new int[] { 29, 30, 31, 32, 68 },
		new int[] { 59, 60, 61, 62, 73 },
		new int[] { 79, 80, 81, 82, 83 },
		new int[] { 84, 85, 86, 87, 88 }
	};

	/// <summary>
	/// Skins 10 to 14 need Level above these values, that is at least 5, 10, 20, 40 and 60.
	/// </summary>
	static readonly int[] levelAbove = { 4, 9, 19, 39, 59 };

	void Update () {
		// Bumpers act only with a joystick connected and only while switchInt is 5.
		if (Input.GetJoystickNames ().Length > 0 && CharacterUnselect.switchInt == 5) {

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
		// A missing key reads 0, the skin that needs no unlock.
		skinNumber = PlayerPrefs.GetInt ("CurrentSpaceship");
		SkinsButton ();
	}

	public void RightButton () {
		changedSomething = true;
		// 14 - 15 = -1, then the increment gives 0.
		if (skinNumber == 14) {
			skinNumber -= 15;
		}
		skinNumber++;
		changeCharAnim.Play ("ScaleCharAnim");

		SkinsButton ();

		NUMBERgameObject.GetComponent<CharacterSpaceshipNumber> ().DisplayNumber ();

		textAnim.Play ();
	}

	public void LeftButton () {
		changedSomething = true;
		// 0 + 15 = 15, then the decrement gives 14.
		if (skinNumber == 0) {
			skinNumber += 15;
		}
		skinNumber--;
		changeCharAnim.Play ("ScaleCharAnim");

		SkinsButton ();

		NUMBERgameObject.GetComponent<CharacterSpaceshipNumber> ().DisplayNumber ();

		textAnim.Play ();
	}

	public void SkinsButton () {

		if (changeSprite) {
			spaceshipGO.SetActive (true);
			spaceshipGO2.SetActive (true);
			flyingcarGO.SetActive (false);
			flyingcarGO2.SetActive (false);
		}
		changeSprite = true;

		// Previews change even for a locked skin, so the player sees it with the lock overlay on
		// top.
		ShowLook (MAINCHARACTERgameObject);
		ShowLook (CHARACTERgameObject);

		canPlay = IsUnlocked ();
		UNLOCKgameObject.SetActive (!canPlay);

		if (canPlay) {
			TEXTgameObject.GetComponent<UnlockNumber> ().TextNothing ();
		} else {
			ShowHint (TEXTgameObject.GetComponent<UnlockNumber> ());
		}
	}

	void ShowLook (GameObject look) {
		look.GetComponent<Image> ().sprite = look.GetComponent<CustomizeCharacterSpaceshipPref> ().GetSpaceship (skinNumber);
	}

	bool IsUnlocked () {
		if (skinNumber >= 1 && skinNumber <= 9) {
			// All five flags must read exactly 1. A missing key reads 0 and keeps the skin locked.
			foreach (int flag in unlockFlags[skinNumber - 1]) {
				if (PlayerPrefs.GetInt ("Unlock" + flag) != 1) {
					return false;
				}
			}
		}
		if (skinNumber >= 10 && skinNumber <= 14) {
			return PlayerPrefs.GetInt ("Level") > levelAbove[skinNumber - 10];
		}
		return true;
	}

	/// <summary>
	/// The hint of skin N is Customize100N, from 1001 for skin 1 up to 1014 for skin 14.
	/// </summary>
	void ShowHint (UnlockNumber hint) {
		switch (skinNumber) {
		case 1: hint.Customize1001 (); break;
		case 2: hint.Customize1002 (); break;
		case 3: hint.Customize1003 (); break;
		case 4: hint.Customize1004 (); break;
		case 5: hint.Customize1005 (); break;
		case 6: hint.Customize1006 (); break;
		case 7: hint.Customize1007 (); break;
		case 8: hint.Customize1008 (); break;
		case 9: hint.Customize1009 (); break;
		case 10: hint.Customize1010 (); break;
		case 11: hint.Customize1011 (); break;
		case 12: hint.Customize1012 (); break;
		case 13: hint.Customize1013 (); break;
		case 14: hint.Customize1014 (); break;
		}
	}
}
