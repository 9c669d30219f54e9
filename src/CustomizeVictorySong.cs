/*
 * Holds the victory song choice as a static index loaded from PlayerPrefs and cycles it through
 * fifteen values, 0..14, from UI buttons or from the bumpers while BackButtonExtras.switchInt is
 * 3. After each step the scale animation plays and VictorySongNumber redraws from the shared
 * index.
 */
using UnityEngine;

public class CustomizeVictorySong : MonoBehaviour {

	public static int skinNumber = 0; 
	public GameObject NUMBERgameObject;
	public Animation changeCharAnim;
	public static bool changedSomething;

	void Awake()
	{
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt ("CurrentVictorySong");
	}

	public void RightButton()
	{
		changedSomething = true;

		// Right from 14: 14 - 15 = -1, then 0.
		if (skinNumber == 14)
		{
			skinNumber -= 15;
		}
		skinNumber ++;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<VictorySongNumber>().DisplayNumber ();
	}

	public void LeftButton()
	{
		changedSomething = true;

		// Left from 0: 15 - 1 = 14.
		if (skinNumber == 0)
		{
			skinNumber += 15;
		}
		skinNumber --;

		changeCharAnim.Play("ScaleCharAnim");
		NUMBERgameObject.GetComponent<VictorySongNumber>().DisplayNumber ();
	}

	void Update ()
	{
		// Xbox controller button shortcut
		if ( Input.GetJoystickNames().Length > 0) 
		{
			if(Input.GetButtonDown("LeftBumper"))
			{
				if(BackButtonExtras.switchInt == 3) // only when in Victory Song menu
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
				if(BackButtonExtras.switchInt == 3) // only when in Victory Song menu
				{
					RightButton();
				}
			}
		}
	}

}
