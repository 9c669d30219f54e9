/*
 * Tracks the menu song choice as a static index loaded from PlayerPrefs and cycles it through
 * 0..13 in either direction, from UI buttons or from the bumpers when BackButtonExtras.switchInt
 * is 1. After each change it plays the scale animation and has MenuSongNumber show the new label.
 */
using UnityEngine;

public class CustomizeMenuSong : MonoBehaviour {

	public static int skinNumber = 0; 
	public GameObject NUMBERgameObject;
	public Animation changeCharAnim;
	public static bool changedSomething;

	void Awake()
	{
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt ("CurrentMenuSong");
	}

	public void RightButton()
	{
		changedSomething = true;

		// Wraps 13 to 0 by way of -1 and the increment.
		if (skinNumber == 13)
		{
						skinNumber -= 14;
				}
		skinNumber ++;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<MenuSongNumber>().DisplayNumber ();
	}

	public void LeftButton()
	{
		changedSomething = true;

		// Wraps 0 to 13: 0 + 14 = 14, then 13.
		if (skinNumber == 0)
		{
			skinNumber += 14;
		}
		skinNumber --;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<MenuSongNumber>().DisplayNumber ();
	}

	void Update ()
	{
		// Xbox controller button shortcut
		if ( Input.GetJoystickNames().Length > 0) 
		{
			if(Input.GetButtonDown("LeftBumper"))
			{
				if(BackButtonExtras.switchInt == 1) // only when in Menu Song menu
				{
					LeftButton();
				}
			}
		}
		// Xbox controller button shortcut
		if ( Input.GetJoystickNames().Length > 0) 
		{
			if(Input.GetButtonDown("RightBumper"))
			{
				if(BackButtonExtras.switchInt == 1) // only when in Menu Song menu
				{
					RightButton();
				}
			}
		}
	}

}
