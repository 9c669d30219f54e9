/*
 * Drives a customize menu by gamepad and, on leaving, saves changed skin choices before rebuilding
 * the menu from a prefab. A-button presses step one active highlight through sixteen objects,
 * flipping between two animated objects at steps 12 and 0, while the B button runs BackButton.
 * BackButton reads the static changedSomething and skinNumber fields of the Customize scripts,
 * writes changed ones to PlayerPrefs, refreshes background objects when needed, then replaces the
 * main canvas with a new customizeall instance.
 */
using UnityEngine;

public class BackButtonLevel : MonoBehaviour {

	public GameObject MAINCANVASgameObject;

	public GameObject A;
	public GameObject B;
	/// <summary>
	/// Static, so the highlight position is shared by every instance and survives menu rebuilds;
	/// Start resets it to 0 only when a joystick is present.
	/// </summary>
	public static int switchInt;
	public GameObject object00;
	public GameObject object01;
	public GameObject object02;
	public GameObject object03;
	public GameObject object04;
	public GameObject object05;
	public GameObject object06;
	public GameObject object07;
	public GameObject object08;
	public GameObject object09;
	public GameObject object10;
	public GameObject object11;
	public GameObject object12;
	public GameObject object13;
	public GameObject object14;
	public GameObject object15;

	public GameObject colorBackground;
	public GameObject imageBackground;


	public GameObject GOgameObject;

	public Animation GOanim;

	public GameObject GO2gameObject;

	public Animation GO2anim;

	/// <summary>
	/// Records which of the two animated objects PlusButton showed last: true means GO2gameObject.
	/// </summary>
	bool plusBool;

	/// <summary>
	/// Advances the highlight by one, enabling the new object and disabling only the one before it,
	/// so it relies on a single object being active to begin with.
	/// </summary>
	public void SwitchFunc(){

		// Example: from 15 the index wraps to 0, PlusButton toggles, and the switchInt == 0 branch
		// then shows object00 and hides object15.
		if (switchInt < 15) {
			switchInt += 1;
		} 
		else {
			switchInt = 0;
			PlusButton ();
		}
		if (switchInt == 0) {
			object00.SetActive (true);
			object15.SetActive (false);
		}
		if (switchInt == 1) {
			object01.SetActive (true);
			object00.SetActive (false);
		}
		if (switchInt == 2) {
			object02.SetActive (true);
			object01.SetActive (false);
		}
		if (switchInt == 3) {
			object03.SetActive (true);
			object02.SetActive (false);
		}
		if (switchInt == 4) {
			object04.SetActive (true);
			object03.SetActive (false);
		}
		if (switchInt == 5) {
			object05.SetActive (true);
			object04.SetActive (false);
		}
		if (switchInt == 6) {
			object06.SetActive (true);
			object05.SetActive (false);
		}
		if (switchInt == 7) {
			object07.SetActive (true);
			object06.SetActive (false);
		}
		if (switchInt == 8) {
			object08.SetActive (true);
			object07.SetActive (false);
		}
		if (switchInt == 9) {
			object09.SetActive (true);
			object08.SetActive (false);
		}
		if (switchInt == 10) {
			object10.SetActive (true);
			object09.SetActive (false);
		}
		if (switchInt == 11) {
			object11.SetActive (true);
			object10.SetActive (false);
		}
		if (switchInt == 12) {
			// Reaching 12 also toggles the animated pair, so over one full cycle PlusButton runs
			// twice, at 12 and on the wrap to 0, and the pair ends where it started.
			PlusButton ();
			object12.SetActive (true);
			object11.SetActive (false);
		}
		if (switchInt == 13) {
			object13.SetActive (true);
			object12.SetActive (false);
		}
		if (switchInt == 14) {
			object14.SetActive (true);
			object13.SetActive (false);
		}
		if (switchInt == 15) {
			object15.SetActive (true);
			object14.SetActive (false);
		}
	}

	/// <summary>
	/// Shows whichever object is currently hidden, plays its animation and stores the choice in
	/// plusBool.
	/// </summary>
	public void PlusButton(){
		if (!plusBool) {
			GO2gameObject.SetActive (true);
			GO2anim.Play ();
			GOgameObject.SetActive (false);
			plusBool = true;
		} else {
			GOgameObject.SetActive (true);
			GOanim.Play ();
			GO2gameObject.SetActive (false);
			plusBool = false;
		}
	}

	void Update (){
		// Gamepad buttons are only read while at least one joystick name is reported.
		if (Input.GetJoystickNames ().Length > 0) {
			if (Input.GetButtonDown ("BButton")) {
				BackButton ();
			}
			if (Input.GetButtonDown ("AButton")) {
				SwitchFunc ();
			}
		}
	}

	// Use this for initialization
	void Start () {
		// With a gamepad, starts the highlight on object00 and shows the A and B objects; without
		// one, switchInt keeps its previous static value.
		if (Input.GetJoystickNames ().Length > 0) {
			switchInt = 0;
			object00.SetActive (true);
			A.SetActive (true);
			B.SetActive (true);
		}
	}



	/// <summary>
	/// Only categories whose changedSomething flag is set are written back, so untouched ones keep
	/// their saved value.
	/// </summary>
	public void BackButton(){

		//If isn't changed, don't change (saving times opening menu)

		if (CustomizeSign.changedSomething) {
			PlayerPrefs.SetInt ("CurrentSign", CustomizeSign.skinNumber);
		}
		if (CustomizeBattery.changedSomething) {
			PlayerPrefs.SetInt ("CurrentBattery", CustomizeBattery.skinNumber);
		}
		if (CustomizeBatterySlow.changedSomething) {
			PlayerPrefs.SetInt ("CurrentBatterySlow", CustomizeBatterySlow.skinNumber);
		}
		if (CustomizeBatterySpeed.changedSomething) {
			PlayerPrefs.SetInt ("CurrentBatterySpeed", CustomizeBatterySpeed.skinNumber);
		}
		if (CustomizeBatteryTeleport.changedSomething) {
			PlayerPrefs.SetInt ("CurrentBatteryTeleport", CustomizeBatteryTeleport.skinNumber);
		}
		if (CustomizeGravityBall.changedSomething) {
			PlayerPrefs.SetInt ("CurrentGravityBall", CustomizeGravityBall.skinNumber);
		}
		if (CustomizeJumpPad.changedSomething) {
			PlayerPrefs.SetInt ("CurrentJumpPad", CustomizeJumpPad.skinNumber);
		}
		if (CustomizeUpPortal.changedSomething) {
			PlayerPrefs.SetInt ("CurrentUpPortal", CustomizeUpPortal.skinNumber);
		}
		if (CustomizeDownPortal.changedSomething) {
			PlayerPrefs.SetInt ("CurrentDownPortal", CustomizeDownPortal.skinNumber);
		}
		if (CustomizeSpeedBoost01.changedSomething) {
			PlayerPrefs.SetInt ("CurrentSpeedBoost01", CustomizeSpeedBoost01.skinNumber);
		}
		if (CustomizeSpeedBoost02.changedSomething) {
			PlayerPrefs.SetInt ("CurrentSpeedBoost02", CustomizeSpeedBoost02.skinNumber);
		}
		if (CustomizeSpeedBoost03.changedSomething) {
			PlayerPrefs.SetInt ("CurrentSpeedBoost03", CustomizeSpeedBoost03.skinNumber);
		}
		if (CustomizeSpeedBoost04.changedSomething) {
			PlayerPrefs.SetInt ("CurrentSpeedBoost04", CustomizeSpeedBoost04.skinNumber);
		}


		if (CustomizeFloorImage.changedSomething) {
			PlayerPrefs.SetInt ("CurrentFloorImage", CustomizeFloorImage.skinNumber);
		}
		if (CustomizeBackgroundImage.changedSomething) {
			PlayerPrefs.SetInt ("CurrentBackgroundImage", CustomizeBackgroundImage.skinNumber);
			// Besides saving, the existing background object is found by tag and told to reload
			// its look from the new preference.
			imageBackground = GameObject.FindGameObjectWithTag ("Dangerous");
			imageBackground.GetComponent<AssignBackgroundImage> ().ChangeCharacter ();
		}
		if (CustomizeBackgroundColor.changedSomething) {
			PlayerPrefs.SetInt ("CurrentBackgroundColor", CustomizeBackgroundColor.skinNumber);
			colorBackground = GameObject.FindGameObjectWithTag ("Smelly");
			colorBackground.GetComponent<AssignBackgroundColor> ().ChangeCharacter ();
		}
		
		
			// Destroy is deferred until the end of the frame, so the lines below still run in this
			// call.
			Destroy (MAINCANVASgameObject);
		

			// Both branches load and place the same customizeall prefab at a fixed position; only
			// an orientation setting of 0 also forces portrait screen orientation.
			if (PlayerPrefs.GetInt ("orientation") == 0) {

				GameObject tProduct = Resources.Load ("customizeall") as GameObject;

				Instantiate (tProduct, new Vector3 (0, 1.1f, -3.9f), transform.rotation);

				Screen.orientation = ScreenOrientation.Portrait;

			} else {

				GameObject tProduct = Resources.Load ("customizeall") as GameObject;

				Instantiate (tProduct, new Vector3 (0, 1.1f, -3.9f), transform.rotation);

			}
	}
}
