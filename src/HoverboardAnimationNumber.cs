/*
 * Shows the text label for CustomizeHoverboardAnimation.skinNumber, set on Start and refreshed
 * whenever the selector changes the index.
 */
using UnityEngine;

public class HoverboardAnimationNumber : MonoBehaviour {
	
	public UnityEngine.UI.Text txt;
	private int unlockNum;
	
	void Start()
	{
		DisplayNumber ();
	}
	
	public void DisplayNumber()
	{
		if (CustomizeHoverboardAnimation.skinNumber == 0)
		{
			txt.text = "Original";
		}
		if (CustomizeHoverboardAnimation.skinNumber == 1)
		{
			txt.text = "Shake";
		}
		if (CustomizeHoverboardAnimation.skinNumber == 2)
		{
			txt.text = "Ollie";
		}
		if (CustomizeHoverboardAnimation.skinNumber == 3)
		{
			txt.text = "Slide";
		}
		if (CustomizeHoverboardAnimation.skinNumber == 4)
		{
			txt.text = "Kick";
		}
		// Index 5, the entry for which the selector starts no preview clip, gets a two-line label.
		if (CustomizeHoverboardAnimation.skinNumber == 5)
		{
			txt.text = "Random\nEvery Time";
		}
	}
}
