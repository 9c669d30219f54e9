/*
 * Steps a static outline color index through 0 to 22 on each RightButton call or gamepad Y press,
 * then asks five preview objects' OutlineColorImageNumber to repaint from it.
 */
using UnityEngine;

public class CustomizeOutlineColor : MonoBehaviour {

	public GameObject CHARgameObject;

	public GameObject JETPACKgameObject;

	public GameObject BOARDgameObject;

	public GameObject SPACESHIPgameObject;

	public GameObject FLYINGCARgameObject;

	public static bool changedSomething;

	void Update(){

		if (Input.GetJoystickNames ().Length > 0) {
			if (Input.GetButtonDown ("YButton")) {
				RightButton ();
			}
		}

	}

	/// <summary>
	/// Each new instance reloads the index from the saved preference and clears the change flag,
	/// dropping unsaved steps from an earlier menu.
	/// </summary>
	void Awake(){
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt ("CurrentOutlineColor");

	}

	public static int skinNumber = 0;

	public void RightButton(){
		
		changedSomething = true;

		// At 22 the index drops to -1, so the increment below wraps it to 0.
		if (skinNumber == 22) {
			skinNumber -= 23;
		}
		skinNumber++;

		CHARgameObject.GetComponent<OutlineColorImageNumber> ().DisplayNumber ();

		JETPACKgameObject.GetComponent<OutlineColorImageNumber> ().DisplayNumber ();

		BOARDgameObject.GetComponent<OutlineColorImageNumber> ().DisplayNumber ();

		SPACESHIPgameObject.GetComponent<OutlineColorImageNumber> ().DisplayNumber ();

		FLYINGCARgameObject.GetComponent<OutlineColorImageNumber> ().DisplayNumber ();

	}

}
