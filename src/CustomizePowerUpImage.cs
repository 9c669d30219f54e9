/*
 * Stores the power-up image choice as a static index loaded from PlayerPrefs and cycles it through
 * eight values, 0..7, with wraparound, from buttons or from the bumpers when
 * BackButtonExtras.switchInt is 6. After each change the scale animation plays and
 * PowerUpImageNumber swaps its sprite to the entry at the new index.
 */
using UnityEngine;

public class CustomizePowerUpImage : MonoBehaviour {

	public static int skinNumber = 0; 
	public GameObject NUMBERgameObject;
	public Animation changeCharAnim;
	public static bool changedSomething;

	void Awake()
	{
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt ("CurrentPowerUpImage");
	}

	public void RightButton()
	{
		changedSomething = true;

		if (skinNumber == 7)
		{
			skinNumber -= 8;
		}
		skinNumber ++;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<PowerUpImageNumber>().DisplayNumber ();
	}

	public void LeftButton()
	{
		changedSomething = true;

		// Left from 0: 0 + 8 = 8, then 7, the last entry.
		if (skinNumber == 0)
		{
			skinNumber += 8;
		}
		skinNumber --;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<PowerUpImageNumber>().DisplayNumber ();
	}

	void Update ()
	{
		// Xbox controller button shortcut
		if ( Input.GetJoystickNames().Length > 0) 
		{
			if(Input.GetButtonDown("LeftBumper"))
			{
				if(BackButtonExtras.switchInt == 6) // only when in Power Up Image menu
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
				if(BackButtonExtras.switchInt == 6) // only when in Power Up Image menu
				{
					RightButton();
				}
			}
		}
	}

}
