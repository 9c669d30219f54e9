/*
 * Keeps the trophy sound choice as a static index read from PlayerPrefs and steps it through six
 * values, 0..5, with wraparound, from buttons or the bumpers when BackButtonExtras.switchInt is 9.
 * Each step plays the scale animation and has TrophySoundNumber show the label for the new index.
 */
using UnityEngine;

public class CustomizeTrophySound : MonoBehaviour {

	public static int skinNumber = 0; 
	public GameObject NUMBERgameObject;
	public Animation changeCharAnim;
	public static bool changedSomething;

	void Awake()
	{
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt ("CurrentTrophySound");
	}

	public void RightButton()
	{
		changedSomething = true;

		// Wraps 5 to 0 by way of -1 and the increment.
		if (skinNumber == 5)
		{
			skinNumber -= 6;
		}
		skinNumber ++;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<TrophySoundNumber>().DisplayNumber ();
	}

	public void LeftButton()
	{
		changedSomething = true;

		if (skinNumber == 0)
		{
			skinNumber += 6;
		}
		skinNumber --;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<TrophySoundNumber>().DisplayNumber ();
	}

	void Update ()
	{
		// Xbox controller button shortcut
		if ( Input.GetJoystickNames().Length > 0) 
		{
			if(Input.GetButtonDown("LeftBumper"))
			{
				if(BackButtonExtras.switchInt == 9) // only when in Trophy Sound menu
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
				if(BackButtonExtras.switchInt == 9) // only when in Trophy Sound menu
				{
					RightButton();
				}
			}
		}
	}
}
