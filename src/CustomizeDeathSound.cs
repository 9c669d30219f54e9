/*
 * Keeps the selected death sound index in a static field, loaded from PlayerPrefs on Awake, and
 * steps it through 0..17 with wraparound when the left or right handler runs or a bumper is
 * pressed while BackButtonExtras.switchInt is 2. Each step plays the scale animation, then asks
 * the DeathSoundNumber and DeathImageNumber components to redraw from the new value.
 */
using UnityEngine;

public class CustomizeDeathSound : MonoBehaviour {

	public static int skinNumber = 0; 
	public GameObject NUMBERgameObject;
	public GameObject IMAGEgameObject;
	public Animation changeCharAnim;
	public static bool changedSomething;

	void Awake()
	{
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt("CurrentDeathSound");
	}

	public void RightButton()
	{
		changedSomething = true;

		// Wraps 17 to 0: 17 - 18 = -1, then the increment gives 0.
		if (skinNumber == 17)
		{
			skinNumber -= 18;
		}
		skinNumber ++;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<DeathSoundNumber>().DisplayNumber ();
		IMAGEgameObject.GetComponent<DeathImageNumber>().DisplayNumber ();
	}

	public void LeftButton()
	{
		changedSomething = true;

		if (skinNumber == 0)
		{
			skinNumber += 18;
		}
		skinNumber --;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<DeathSoundNumber>().DisplayNumber ();
		IMAGEgameObject.GetComponent<DeathImageNumber>().DisplayNumber ();
	}

	void Update ()
	{
		// Xbox controller button shortcut
		if ( Input.GetJoystickNames().Length > 0) 
		{
			if(Input.GetButtonDown("LeftBumper"))
			{
				if(BackButtonExtras.switchInt == 2) // only when in Death Sound menu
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
				if(BackButtonExtras.switchInt == 2) // only when in Death Sound menu
				{
					RightButton();
				}
			}
		}
	}

}
