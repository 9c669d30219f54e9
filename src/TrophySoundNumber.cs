/*
 * Writes the label for CustomizeTrophySound.skinNumber into a UI Text on Start and after every
 * selector step; indices 0..5 each have a label, and other values leave the text unchanged.
 */
using UnityEngine;

public class TrophySoundNumber : MonoBehaviour {
	
	public UnityEngine.UI.Text txt;
	private int unlockNum;
	
	void Start()
	{
		DisplayNumber ();
	}
	
	public void DisplayNumber()
	{
		if (CustomizeTrophySound.skinNumber == 0)
		{
			txt.text = "Original";
		}
		if (CustomizeTrophySound.skinNumber == 1)
		{
			txt.text = "Woosh";
		}
		if (CustomizeTrophySound.skinNumber == 2)
		{
			txt.text = "Star";
		}
		if (CustomizeTrophySound.skinNumber == 3)
		{
			txt.text = "MLG";
		}
		if (CustomizeTrophySound.skinNumber == 4)
		{
			txt.text = "Sniper";
		}
		if (CustomizeTrophySound.skinNumber == 5)
		{
			txt.text = "Punch";
		}
	}
}
