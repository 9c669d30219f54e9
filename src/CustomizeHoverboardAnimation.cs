/*
 * Stores the chosen hoverboard animation as a static index read from PlayerPrefs. It cycles the
 * index through 0..5 from buttons, or from the controller bumpers when BackButtonExtras.switchInt
 * is 11. Each change previews the choice by playing a matching clip, then
 * HoverboardAnimationNumber redraws its label.
 */
using UnityEngine;

public class CustomizeHoverboardAnimation : MonoBehaviour {

	public static int skinNumber = 0; 
	public GameObject NUMBERgameObject;
	public Animation changeCharAnim;
	public static bool changedSomething;
	
	void Awake()
	{
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt ("CurrentHoverboardAnimation");
	}
	
	public void RightButton()
	{
		changedSomething = true;

		// From 5 the value goes to -1 and then 0, so the cycle wraps to the first entry.
		if (skinNumber == 5)
		{
			skinNumber -= 6;
		}
		skinNumber ++;

		// Indices 0 to 4 each map to one clip; index 5 has no branch, so no clip is started for
		// it.
		if(skinNumber == 0)
		{
			changeCharAnim.Play("extrasBoardAnim01");
		}
		else if(skinNumber == 1)
		{
			changeCharAnim.Play("extrasBoardAnim02");
		}
		else if(skinNumber == 2)
		{
			changeCharAnim.Play("extrasBoardAnim03");
		}
		else if(skinNumber == 3)
		{
			changeCharAnim.Play("extrasBoardAnim04");
		}
		else if(skinNumber == 4)
		{
			changeCharAnim.Play("extrasBoardAnim05");
		}
		
		NUMBERgameObject.GetComponent<HoverboardAnimationNumber>().DisplayNumber ();
	}
	
	public void LeftButton()
	{
		changedSomething = true;

		// From 0 the value becomes 6 and then 5, wrapping to the last entry.
		if (skinNumber == 0)
		{
			skinNumber += 6;
		}
		skinNumber --;

		if(skinNumber == 0)
		{
			changeCharAnim.Play("extrasBoardAnim01");
		}
		else if(skinNumber == 1)
		{
			changeCharAnim.Play("extrasBoardAnim02");
		}
		else if(skinNumber == 2)
		{
			changeCharAnim.Play("extrasBoardAnim03");
		}
		else if(skinNumber == 3)
		{
			changeCharAnim.Play("extrasBoardAnim04");
		}
		else if(skinNumber == 4)
		{
			changeCharAnim.Play("extrasBoardAnim05");
		}

		NUMBERgameObject.GetComponent<HoverboardAnimationNumber>().DisplayNumber ();
	}
	
	void Update ()
	{
		// Xbox controller button shortcut
		if ( Input.GetJoystickNames().Length > 0) 
		{
			if(Input.GetButtonDown("LeftBumper"))
			{
				if(BackButtonExtras.switchInt == 11) // only when in Hoverboard Animation menu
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
				if(BackButtonExtras.switchInt == 11) // only when in Hoverboard Animation menu
				{
					RightButton();
				}
			}
		}
	}
}
