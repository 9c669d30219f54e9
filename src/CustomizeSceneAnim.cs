/*
 * Holds the scene animation choice as a static index read from PlayerPrefs and steps it through
 * seven values, 0..6, with wraparound, using buttons or the bumpers while
 * BackButtonExtras.switchInt is 8. Each step plays the scale animation and has SceneAnimNumber
 * show the matching name.
 */
using UnityEngine;

public class CustomizeSceneAnim : MonoBehaviour {

	public static int skinNumber = 0; 
	public GameObject NUMBERgameObject;
	public Animation changeCharAnim;
	public static bool changedSomething;

	void Awake()
	{
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt ("CurrentSceneAnim");
	}

	public void RightButton()
	{
		changedSomething = true;

		if (skinNumber == 6)
		{
			skinNumber -= 7;
		}
		skinNumber ++;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<SceneAnimNumber>().DisplayNumber ();
	}

	public void LeftButton()
	{
		changedSomething = true;

		// Left from 0 becomes 7 and then 6, the last entry.
		if (skinNumber == 0)
		{
			skinNumber += 7;
		}
		skinNumber --;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<SceneAnimNumber>().DisplayNumber ();
	}

	void Update ()
	{
		// Xbox controller button shortcut
		if ( Input.GetJoystickNames().Length > 0) 
		{
			if(Input.GetButtonDown("LeftBumper"))
			{
				if(BackButtonExtras.switchInt == 8) // only when in Scene Anim menu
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
				if(BackButtonExtras.switchInt == 8) // only when in Scene Anim menu
				{
					RightButton();
				}
			}
		}
	}

}
