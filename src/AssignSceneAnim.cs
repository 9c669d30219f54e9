/*
 * Plays one of six named animations on the Animation component in Awake, chosen from the saved
 * "CurrentSceneAnim" value. Values 0 to 5 play MainCanvasAnim01 to MainCanvasAnim06, and 6 plays
 * one of those six at random. Any other value plays nothing. A missing key reads as 0 and plays
 * MainCanvasAnim01.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class AssignSceneAnim : MonoBehaviour
{
	public Animation thisRenderer;

	private int randomInt;

	private void Awake()
	{
		DisplayNumber();
	}

	public void DisplayNumber()
	{
		if (PlayerPrefs.GetInt("CurrentSceneAnim") == 0)
		{
			thisRenderer.Play("MainCanvasAnim01");
		}
		else if (PlayerPrefs.GetInt("CurrentSceneAnim") == 1)
		{
			thisRenderer.Play("MainCanvasAnim02");
		}
		else if (PlayerPrefs.GetInt("CurrentSceneAnim") == 2)
		{
			thisRenderer.Play("MainCanvasAnim03");
		}
		else if (PlayerPrefs.GetInt("CurrentSceneAnim") == 3)
		{
			thisRenderer.Play("MainCanvasAnim04");
		}
		else if (PlayerPrefs.GetInt("CurrentSceneAnim") == 4)
		{
			thisRenderer.Play("MainCanvasAnim05");
		}
		else if (PlayerPrefs.GetInt("CurrentSceneAnim") == 5)
		{
			thisRenderer.Play("MainCanvasAnim06");
		}
		else if (PlayerPrefs.GetInt("CurrentSceneAnim") == 6)
		{
			// The integer Range excludes 6, so the draw is 0 to 5 and each of the six branches
			// below can be taken.
			randomInt = UnityEngine.Random.Range(0, 6);
			if (randomInt == 0)
			{
				thisRenderer.Play("MainCanvasAnim01");
			}
			else if (randomInt == 1)
			{
				thisRenderer.Play("MainCanvasAnim02");
			}
			else if (randomInt == 2)
			{
				thisRenderer.Play("MainCanvasAnim03");
			}
			else if (randomInt == 3)
			{
				thisRenderer.Play("MainCanvasAnim04");
			}
			else if (randomInt == 4)
			{
				thisRenderer.Play("MainCanvasAnim05");
			}
			else if (randomInt == 5)
			{
				thisRenderer.Play("MainCanvasAnim06");
			}
		}
	}
}
