/*
 * Runs controller navigation and exit for the customization screen. When a joystick is attached,
 * each A press moves a highlight through seven objects in turn, and at two points in the cycle it
 * swaps between the jetpack/board panel and the spaceship/flying-car panel. B, or a direct
 * MainMenu call, leaves the screen: the changed selections are copied from the CustomizeButtons
 * statics into PlayerPrefs, the current canvas is destroyed, and a portrait or landscape menu
 * canvas is loaded from Resources. If any category is not playable, the first exit attempt only
 * plays a sound and shows a warning, and a second attempt saves only the usable selections.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterUnselect : MonoBehaviour {

	public GameObject FlyingCarImage;
	public GameObject FlyingCarImageOutline;


	public GameObject SpaceshipImage;
	public GameObject SpaceshipImageOutline;

	public GameObject BoardImage;
	public GameObject BoardImageOutline;

	public GameObject JetpackImage;
	public GameObject JetpackImageOutline;

	public GameObject JetpackGameObject;
	public GameObject BoardGameObject;
	public GameObject SpaceshipGameObject;
	public GameObject FlyingCarGameObject;

	/// <summary>
	/// Starts at 1, so the first VehicleChange shows the spaceship and flying-car set; after that
	/// each call alternates between 0 and 1.
	/// </summary>
	int vehicleInt = 1;

	public GameObject object00;
	public GameObject object01;
	public GameObject object02;
	public GameObject object03;
	public GameObject object04;
	public GameObject object05;
	public GameObject object06;
	/// <summary>
	/// Index 0 to 6 of the highlighted object. Because it is static, every instance shares it and
	/// it keeps its value between scenes unless Start resets it.
	/// </summary>
	public static int switchInt = 0;

	public AudioSource source;
	public GameObject MAINCANVASgameObject;
	public GameObject TEXTgameObject;
	/// <summary>
	/// Becomes true on the first blocked exit, and nothing shown resets it, so a later attempt on
	/// this instance always leaves.
	/// </summary>
	bool canExit;

	public GameObject mainMusicGO;
	public AudioSource mainAudio;

	// Use this for initialization
	void Start () {
		// Each pair briefly activates the panel and then leaves it inactive, which makes Unity run
		// Awake on its components if its parents are active.
		SpaceshipGameObject.SetActive(true);
		SpaceshipGameObject.SetActive(false);
		FlyingCarGameObject.SetActive(true);
		FlyingCarGameObject.SetActive(false);
		// With a controller connected, the highlight starts at object00 and index 0.
		if (Input.GetJoystickNames().Length > 0) {
			object00.SetActive (true);
			switchInt = 0;
		}
	}

	/// <summary>
	/// Toggles which vehicle pair is visible, switching each one's image, outline and object
	/// together according to vehicleInt.
	/// </summary>
	public void VehicleChange () {

		if (vehicleInt == 0) {
			SpaceshipImage.SetActive (false);
			SpaceshipImageOutline.SetActive (false);
			SpaceshipGameObject.SetActive (false);
			FlyingCarImage.SetActive (false);
			FlyingCarImageOutline.SetActive (false);
			FlyingCarGameObject.SetActive (false);
			JetpackGameObject.SetActive (true);
			JetpackImage.SetActive (true);
			JetpackImageOutline.SetActive (true);
			BoardGameObject.SetActive (true);
			BoardImage.SetActive (true);
			BoardImageOutline.SetActive (true);
			vehicleInt += 1;
		} else if (vehicleInt == 1) {
			SpaceshipImage.SetActive (true);
			SpaceshipImageOutline.SetActive (true);
			SpaceshipGameObject.SetActive (true);
			FlyingCarImage.SetActive (true);
			FlyingCarImageOutline.SetActive (true);
			FlyingCarGameObject.SetActive (true);
			JetpackGameObject.SetActive (false);
			JetpackImage.SetActive (false);
			JetpackImageOutline.SetActive (false);
			BoardGameObject.SetActive (false);
			BoardImage.SetActive (false);
			BoardImageOutline.SetActive (false);
			vehicleInt = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetJoystickNames().Length > 0) {

			if (Input.GetButtonDown("AButton")) {

				// Past 6 the index wraps to 0 and the panels swap back; together with the swap at
				// 5, objects 0 to 4 sit on one panel and 5 to 6 on the other.
				if (switchInt < 6) {
					switchInt += 1;
				} else {
					switchInt = 0;
					VehicleChange ();
				}

				// Each step enables the new object and disables only the one before it, so this
				// relies on the index having moved by exactly one.
				if (switchInt == 0) {
					object00.SetActive (true);
					object06.SetActive (false);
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

					// Reaching 5 (after 4) swaps panels before object05 is highlighted.
					VehicleChange ();
					object05.SetActive (true);
					object04.SetActive (false);
				}

				if (switchInt == 6) {

					object06.SetActive (true);
					object05.SetActive (false);
				}

			}

			// B does the same as the on-screen exit.
			if (Input.GetButtonDown("BButton")) {
				MainMenu ();
			}

		}
	}

	public void MainMenu () {

		// All six canPlay flags must be true for a direct exit; flags and outline color are not
		// part of this check.
		if (CustomizeButtons.canPlay && CustomizeButtonsJetpack.canPlay && CustomizeButtonsBoard.canPlay && CustomizeButtonsPets.canPlay && CustomizeButtonsSpaceship.canPlay && CustomizeButtonsFlyingCar.canPlay) {

			// Only categories marked changedSomething are written, so untouched ones keep their
			// stored PlayerPrefs values.
			if (CustomizeButtonsPets.changedSomething) {

				PlayerPrefs.SetInt ("CurrentPet", CustomizeButtonsPets.skinNumber);
			}

			if (CustomizeButtonsFlags.changedSomething) {

				PlayerPrefs.SetInt ("CurrentFlag", CustomizeButtonsFlags.skinNumber);
			}


			if (CustomizeButtons.changedSomething) {

				PlayerPrefs.SetInt ("CurrentCharacter", CustomizeButtons.skinNumber);
			}

			if (CustomizeButtonsJetpack.changedSomething) {

				PlayerPrefs.SetInt ("CurrentJetpack", CustomizeButtonsJetpack.skinNumber);
			}

			if (CustomizeButtonsBoard.changedSomething) {

				PlayerPrefs.SetInt ("CurrentBoard", CustomizeButtonsBoard.skinNumber);
			}

			if (CustomizeButtonsSpaceship.changedSomething) {

				PlayerPrefs.SetInt ("CurrentSpaceship", CustomizeButtonsSpaceship.skinNumber);
			}

			if (CustomizeButtonsFlyingCar.changedSomething) {

				PlayerPrefs.SetInt ("CurrentFlyingCar", CustomizeButtonsFlyingCar.skinNumber);
			}

			if (CustomizeOutlineColor.changedSomething) {

				PlayerPrefs.SetInt ("CurrentOutlineColor", CustomizeOutlineColor.skinNumber);
			}

			// The old canvas is destroyed first, and then the replacement is picked by the saved
			// orientation, where 0 means portrait.
			Destroy (MAINCANVASgameObject.gameObject);

			if (PlayerPrefs.GetInt ("orientation") == 0) {

				GameObject menu = Resources.Load ("maincanvas") as GameObject;
				Instantiate (menu, new Vector3 (0, 1.1f, -3.9f), transform.rotation);

				// Only the portrait path forces the screen orientation here.
				Screen.orientation = ScreenOrientation.Portrait;

			} else {

				GameObject menu = Resources.Load ("mainlandscapecanvas") as GameObject;
				Instantiate (menu, new Vector3 (0, 1.1f, -3.9f), transform.rotation);

			}
		} else {
			// First blocked attempt: nothing is saved and the screen stays, but a sound plays and
			// UnlockNumber shows its cannot-play message.
			if (!canExit) {

				canExit = true;
				source.Play ();
				TEXTgameObject.GetComponent<UnlockNumber> ().CantPlay ();
			} else {

				// Second attempt: flag and outline color are saved as before, while each other
				// category is saved only if it is both changed and playable, so a locked pick is
				// dropped and the stored one remains.
				if (CustomizeButtonsFlags.changedSomething) {

					PlayerPrefs.SetInt ("CurrentFlag", CustomizeButtonsFlags.skinNumber);
				}

				if (CustomizeOutlineColor.changedSomething) {

					PlayerPrefs.SetInt ("CurrentOutlineColor", CustomizeOutlineColor.skinNumber);
				}

				if (CustomizeButtonsPets.changedSomething && CustomizeButtonsPets.canPlay) {

					PlayerPrefs.SetInt ("CurrentPet", CustomizeButtonsPets.skinNumber);
				}

				if (CustomizeButtonsJetpack.changedSomething && CustomizeButtonsJetpack.canPlay) {

					PlayerPrefs.SetInt ("CurrentJetpack", CustomizeButtonsJetpack.skinNumber);
				}

				if (CustomizeButtonsBoard.changedSomething && CustomizeButtonsBoard.canPlay) {

					PlayerPrefs.SetInt ("CurrentBoard", CustomizeButtonsBoard.skinNumber);
				}

				if (CustomizeButtonsSpaceship.changedSomething && CustomizeButtonsSpaceship.canPlay) {

					PlayerPrefs.SetInt ("CurrentSpaceship", CustomizeButtonsSpaceship.skinNumber);
				}

				if (CustomizeButtonsFlyingCar.changedSomething && CustomizeButtonsFlyingCar.canPlay) {

					PlayerPrefs.SetInt ("CurrentFlyingCar", CustomizeButtonsFlyingCar.skinNumber);
				}

				if (CustomizeButtons.changedSomething && CustomizeButtons.canPlay) {

					PlayerPrefs.SetInt ("CurrentCharacter", CustomizeButtons.skinNumber);
				}

				Destroy (MAINCANVASgameObject.gameObject);

				if (PlayerPrefs.GetInt ("orientation") == 0) {

					GameObject menu = Resources.Load ("maincanvas") as GameObject;
					Instantiate (menu, new Vector3 (0, 1.1f, -3.9f), transform.rotation);

				} else {

					GameObject menu = Resources.Load ("mainlandscapecanvas") as GameObject;
					Instantiate (menu, new Vector3 (0, 1.1f, -3.9f), transform.rotation);
				}

			}
		}

	}



}
