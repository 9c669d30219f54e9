/*
 * Stores the trail color choice as a static index loaded from PlayerPrefs and cycles it through 36
 * values, 0..35, wrapping both ways, from buttons or from the bumpers while
 * BackButtonExtras.switchInt is 5. The scale animation plays on each step and TrailColorNumber
 * picks the sprite at the new index.
 */
using UnityEngine;

public class CustomizeTrailColor : MonoBehaviour {

	public static int skinNumber = 0; 
	public GameObject NUMBERgameObject;
	public Animation changeCharAnim;
	public static bool changedSomething;

	void Awake()
	{
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt ("CurrentTrailColor");
	}

	public void RightButton()
	{
		changedSomething = true;

		if (skinNumber == 35)
		{
			skinNumber -= 36;
		}
		skinNumber ++;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<TrailColorNumber>().DisplayNumber ();
	}

	public void LeftButton()
	{
		changedSomething = true;

		// Left from 0 gives 36 - 1 = 35, the last color.
		if (skinNumber == 0)
		{
			skinNumber += 36;
		}
		skinNumber --;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<TrailColorNumber>().DisplayNumber ();
	}

	void Update ()
	{
		// Xbox controller button shortcut
		if ( Input.GetJoystickNames().Length > 0) 
		{
			if(Input.GetButtonDown("LeftBumper"))
			{
				if(BackButtonExtras.switchInt == 5) // only when in Trail Color menu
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
				if(BackButtonExtras.switchInt == 5) // only when in Trail Color menu
				{
					RightButton();
				}
			}
		}
	}

}
