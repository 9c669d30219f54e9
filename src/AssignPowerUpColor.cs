/*
 * Tints a sprite from a saved power-up colour choice, either with one fixed colour or by stepping
 * through a short colour cycle. DisplayNumber turns the "CurrentPowerUpColor" preference into
 * powerUpInt, and each later call to ChangePowerUpColor applies the colour for that choice.
 * Choices 1 to 21 always give the same colour. Choices 22 to 36 advance counter by one on every
 * call and wrap it back to 0 after the last step of their cycle. Start only records the choice
 * outside practice mode, so nothing is tinted until ChangePowerUpColor is first called. In
 * practice mode Start applies color01 directly instead.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class AssignPowerUpColor : MonoBehaviour
{
	/// <summary>
	/// Sprite renderer whose colour every branch overwrites.
	/// </summary>
	public SpriteRenderer thisRenderer;

	/// <summary>
	/// Each colour slot starts as Color.red in code; a value serialized in the Inspector replaces
	/// it. Slots color21 to color28 are used only by the cycling choices.
	/// </summary>
	public Color color00 = Color.red;

	public Color color01 = Color.red;

	public Color color02 = Color.red;

	public Color color03 = Color.red;

	public Color color04 = Color.red;

	public Color color05 = Color.red;

	public Color color06 = Color.red;

	public Color color07 = Color.red;

	public Color color08 = Color.red;

	public Color color09 = Color.red;

	public Color color10 = Color.red;

	public Color color11 = Color.red;

	public Color color12 = Color.red;

	public Color color13 = Color.red;

	public Color color14 = Color.red;

	public Color color15 = Color.red;

	public Color color16 = Color.red;

	public Color color17 = Color.red;

	public Color color18 = Color.red;

	public Color color19 = Color.red;

	public Color color20 = Color.red;

	public Color color21 = Color.red;

	public Color color22 = Color.red;

	public Color color23 = Color.red;

	public Color color24 = Color.red;

	public Color color25 = Color.red;

	public Color color26 = Color.red;

	public Color color27 = Color.red;

	public Color color28 = Color.red;

	/// <summary>
	/// Current step of the active cycle; 0 means no step has been shown yet, or the cycle has just
	/// wrapped.
	/// </summary>
	private int counter;

	/// <summary>
	/// Ranges from 1 to 36 after DisplayNumber has run, and stays 0 before that. ChangePowerUpColor
	/// has no branch for 0, so calling it then changes nothing.
	/// </summary>
	private int powerUpInt;

	private void Start()
	{
		// The practice path leaves powerUpInt at 0, so later ChangePowerUpColor calls keep color01
		// on the sprite.
		if (!DashPlayer.inPractice)
		{
			DisplayNumber();
		}
		else
		{
			thisRenderer.color = color01;
		}
	}

	public void ChangePowerUpColor()
	{
		// The counter is incremented before the branches are tested, so the first call on a fresh
		// counter shows step 1 of the cycle.
		if (powerUpInt == 22 || powerUpInt == 23 || powerUpInt == 24 || powerUpInt == 25 || powerUpInt == 26 || powerUpInt == 27 || powerUpInt == 28 || powerUpInt == 29 || powerUpInt == 30 || powerUpInt == 31 || powerUpInt == 32 || powerUpInt == 33 || powerUpInt == 34 || powerUpInt == 35 || powerUpInt == 36)
		{
			counter++;
		}
		if (powerUpInt == 1)
		{
			thisRenderer.color = color01;
		}
		else if (powerUpInt == 2)
		{
			thisRenderer.color = color02;
		}
		else if (powerUpInt == 3)
		{
			thisRenderer.color = color03;
		}
		else if (powerUpInt == 4)
		{
			thisRenderer.color = color04;
		}
		else if (powerUpInt == 5)
		{
			thisRenderer.color = color05;
		}
		else if (powerUpInt == 6)
		{
			thisRenderer.color = color06;
		}
		else if (powerUpInt == 7)
		{
			thisRenderer.color = color07;
		}
		else if (powerUpInt == 8)
		{
			thisRenderer.color = color08;
		}
		else if (powerUpInt == 9)
		{
			thisRenderer.color = color09;
		}
		else if (powerUpInt == 10)
		{
			// Choice 10 takes color00, and choices 11 to 21 use the slot one below their own
			// number, ending at color20 for 21.
			thisRenderer.color = color00;
		}
		else if (powerUpInt == 11)
		{
			thisRenderer.color = color10;
		}
		else if (powerUpInt == 12)
		{
			thisRenderer.color = color11;
		}
		else if (powerUpInt == 13)
		{
			thisRenderer.color = color12;
		}
		else if (powerUpInt == 14)
		{
			thisRenderer.color = color13;
		}
		else if (powerUpInt == 15)
		{
			thisRenderer.color = color14;
		}
		else if (powerUpInt == 16)
		{
			thisRenderer.color = color15;
		}
		else if (powerUpInt == 17)
		{
			thisRenderer.color = color16;
		}
		else if (powerUpInt == 18)
		{
			thisRenderer.color = color17;
		}
		else if (powerUpInt == 19)
		{
			thisRenderer.color = color18;
		}
		else if (powerUpInt == 20)
		{
			thisRenderer.color = color19;
		}
		else if (powerUpInt == 21)
		{
			thisRenderer.color = color20;
		}
		else if (powerUpInt == 22)
		{
			// Ten-step cycle. Within one call these checks are separate ifs, so only the one
			// matching the current counter value fires.
			if (counter == 1)
			{
				thisRenderer.color = color05;
			}
			if (counter == 2)
			{
				thisRenderer.color = color10;
			}
			if (counter == 3)
			{
				thisRenderer.color = color01;
			}
			if (counter == 4)
			{
				thisRenderer.color = color09;
			}
			if (counter == 5)
			{
				thisRenderer.color = color02;
			}
			if (counter == 6)
			{
				thisRenderer.color = color08;
			}
			if (counter == 7)
			{
				thisRenderer.color = color03;
			}
			if (counter == 8)
			{
				thisRenderer.color = color07;
			}
			if (counter == 9)
			{
				thisRenderer.color = color04;
			}
			if (counter == 10)
			{
				thisRenderer.color = color06;
				// Resetting the counter here makes the next call increment it to 1, which restarts
				// the cycle at color05.
				counter = 0;
			}
		}
		else if (powerUpInt == 23)
		{
			// Two-step cycle, traced: the first call sets counter to 1 and shows color03. The
			// second sets it to 2, shows color07 and resets to 0. The third shows color03 again.
			if (counter == 1)
			{
				thisRenderer.color = color03;
			}
			if (counter == 2)
			{
				thisRenderer.color = color07;
				counter = 0;
			}
		}
		else if (powerUpInt == 24)
		{
			if (counter == 1)
			{
				thisRenderer.color = color21;
			}
			if (counter == 2)
			{
				thisRenderer.color = color25;
				counter = 0;
			}
		}
		else if (powerUpInt == 25)
		{
			if (counter == 1)
			{
				thisRenderer.color = color00;
			}
			if (counter == 2)
			{
				thisRenderer.color = color28;
				counter = 0;
			}
		}
		else if (powerUpInt == 26)
		{
			if (counter == 1)
			{
				thisRenderer.color = color07;
			}
			if (counter == 2)
			{
				thisRenderer.color = color12;
				counter = 0;
			}
		}
		else if (powerUpInt == 27)
		{
			if (counter == 1)
			{
				thisRenderer.color = color24;
			}
			if (counter == 2)
			{
				thisRenderer.color = color08;
				counter = 0;
			}
		}
		else if (powerUpInt == 28)
		{
			if (counter == 1)
			{
				thisRenderer.color = color05;
			}
			if (counter == 2)
			{
				thisRenderer.color = color10;
				counter = 0;
			}
		}
		else if (powerUpInt == 29)
		{
			// Three-step cycle; choices 31, 32 and 36 follow the same pattern, and the remaining
			// cycles have two steps.
			if (counter == 1)
			{
				thisRenderer.color = color00;
			}
			if (counter == 2)
			{
				thisRenderer.color = color07;
			}
			if (counter == 3)
			{
				thisRenderer.color = color08;
				counter = 0;
			}
		}
		else if (powerUpInt == 30)
		{
			if (counter == 1)
			{
				thisRenderer.color = color10;
			}
			if (counter == 2)
			{
				thisRenderer.color = color25;
				counter = 0;
			}
		}
		else if (powerUpInt == 31)
		{
			if (counter == 1)
			{
				thisRenderer.color = color26;
			}
			if (counter == 2)
			{
				thisRenderer.color = color24;
			}
			if (counter == 3)
			{
				thisRenderer.color = color09;
				counter = 0;
			}
		}
		else if (powerUpInt == 32)
		{
			if (counter == 1)
			{
				thisRenderer.color = color27;
			}
			if (counter == 2)
			{
				thisRenderer.color = color07;
			}
			if (counter == 3)
			{
				thisRenderer.color = color10;
				counter = 0;
			}
		}
		else if (powerUpInt == 33)
		{
			if (counter == 1)
			{
				thisRenderer.color = color11;
			}
			if (counter == 2)
			{
				thisRenderer.color = color12;
				counter = 0;
			}
		}
		else if (powerUpInt == 34)
		{
			if (counter == 1)
			{
				thisRenderer.color = color14;
			}
			if (counter == 2)
			{
				thisRenderer.color = color15;
				counter = 0;
			}
		}
		else if (powerUpInt == 35)
		{
			if (counter == 1)
			{
				thisRenderer.color = color16;
			}
			if (counter == 2)
			{
				thisRenderer.color = color17;
				counter = 0;
			}
		}
		else if (powerUpInt == 36)
		{
			if (counter == 1)
			{
				thisRenderer.color = color10;
			}
			if (counter == 2)
			{
				thisRenderer.color = color09;
			}
			if (counter == 3)
			{
				thisRenderer.color = color07;
				counter = 0;
			}
		}
	}

	/// <summary>
	/// Maps a saved value n from 0 to 35 onto powerUpInt n + 1. All 36 checks run on every call,
	/// and at most one of them matches. A value outside 0 to 35 leaves powerUpInt as it was. A
	/// missing key reads as 0, which gives choice 1 and color01.
	/// </summary>
	public void DisplayNumber()
	{
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 0)
		{
			powerUpInt = 1;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 1)
		{
			powerUpInt = 2;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 2)
		{
			powerUpInt = 3;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 3)
		{
			powerUpInt = 4;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 4)
		{
			powerUpInt = 5;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 5)
		{
			powerUpInt = 6;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 6)
		{
			powerUpInt = 7;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 7)
		{
			powerUpInt = 8;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 8)
		{
			powerUpInt = 9;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 9)
		{
			powerUpInt = 10;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 10)
		{
			powerUpInt = 11;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 11)
		{
			powerUpInt = 12;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 12)
		{
			powerUpInt = 13;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 13)
		{
			powerUpInt = 14;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 14)
		{
			powerUpInt = 15;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 15)
		{
			powerUpInt = 16;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 16)
		{
			powerUpInt = 17;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 17)
		{
			powerUpInt = 18;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 18)
		{
			powerUpInt = 19;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 19)
		{
			powerUpInt = 20;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 20)
		{
			powerUpInt = 21;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 21)
		{
			powerUpInt = 22;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 22)
		{
			powerUpInt = 23;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 23)
		{
			powerUpInt = 24;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 24)
		{
			powerUpInt = 25;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 25)
		{
			powerUpInt = 26;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 26)
		{
			powerUpInt = 27;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 27)
		{
			powerUpInt = 28;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 28)
		{
			powerUpInt = 29;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 29)
		{
			powerUpInt = 30;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 30)
		{
			powerUpInt = 31;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 31)
		{
			powerUpInt = 32;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 32)
		{
			powerUpInt = 33;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 33)
		{
			powerUpInt = 34;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 34)
		{
			powerUpInt = 35;
		}
		if (PlayerPrefs.GetInt("CurrentPowerUpColor") == 35)
		{
			powerUpInt = 36;
		}
	}
}
