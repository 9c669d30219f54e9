/*
 * Keeps one GameObject reference and queries connected joystick names once at start.
 */
using UnityEngine;

public class HoldTutorialJoystick : MonoBehaviour {

    public GameObject A;

    void Start ()
    {
	    if (Input.GetJoystickNames().Length > 0)
        {

        }
	}

}
