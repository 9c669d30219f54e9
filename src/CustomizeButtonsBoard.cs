using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Board picker of the customize screen over boards 0 to 149. Each board has the unlock flag and
/// hint of the character look with the same number (CustomizeButtons). CharacterUnselect saves
/// skinNumber to CurrentBoard.
/// </summary>
public class CustomizeButtonsBoard : MonoBehaviour {

	public GameObject UNLOCKgameObject;
	/// <summary>
	/// This object and CHARACTERgameObject each carry an Image and a CustomizeCharacterBoardPref.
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
		// Bumpers act only with a joystick connected and only while switchInt is 2.
		if (Input.GetJoystickNames ().Length > 0 && CharacterUnselect.switchInt == 2) {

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
		// A missing key reads 0, a free board.
		skinNumber = PlayerPrefs.GetInt ("CurrentBoard");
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

		NUMBERgameObject.GetComponent<CharacterBoardNumber> ().DisplayNumber ();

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

		NUMBERgameObject.GetComponent<CharacterBoardNumber> ().DisplayNumber ();

		textAnim.Play ();
	}

	/// <summary>
	/// A locked board is still previewed; canPlay, the overlay and the hint follow its flag.
	/// </summary>
	public void SkinsButton () {
		ShowLook (MAINCHARACTERgameObject);
		ShowLook (CHARACTERgameObject);

		canPlay = CustomizeButtons.IsUnlocked (skinNumber);
		UNLOCKgameObject.SetActive (!canPlay);
		CustomizeButtons.ShowHint (TEXTgameObject.GetComponent<UnlockNumber> (), skinNumber);
	}

	void ShowLook (GameObject look) {
		look.GetComponent<Image> ().sprite = look.GetComponent<CustomizeCharacterBoardPref> ().GetBoard (skinNumber);
	}
}
