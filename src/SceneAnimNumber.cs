/*
 * Shows the name for CustomizeSceneAnim.skinNumber in a UI Text, set on Start and refreshed after
 * each selector step.
 */
using UnityEngine;

public class SceneAnimNumber : MonoBehaviour {
	
	public UnityEngine.UI.Text txt;
	private int unlockNum;
	
	void Start()
	{
		DisplayNumber ();
	}
	
	public void DisplayNumber()
	{
		// Indices 0..6 each write one label; any other value writes nothing, so the old text
		// stays.
		if (CustomizeSceneAnim.skinNumber == 0)
		{
			txt.text = "Original";
		}
		if (CustomizeSceneAnim.skinNumber == 1)
		{
			txt.text = "Slide In (Up)";
		}
		if (CustomizeSceneAnim.skinNumber == 2)
		{
			txt.text = "Rotate";
		}
		if (CustomizeSceneAnim.skinNumber == 3)
		{
			txt.text = "Fade";
		}
		if (CustomizeSceneAnim.skinNumber == 4)
		{
			txt.text = "Slide In (Right)";
		}
		if (CustomizeSceneAnim.skinNumber == 5)
		{
			txt.text = "Twist";
		}
		if (CustomizeSceneAnim.skinNumber == 6)
		{
			txt.text = "Random\nEvery Time";
		}
	}
}
