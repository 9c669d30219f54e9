/*
 * Writes the label for CustomizePracticeSong.skinNumber into a UI Text on Start and whenever the
 * selector changes the index and calls DisplayNumber.
 */
using UnityEngine;

public class PracticeSongNumber : MonoBehaviour {
	
	public UnityEngine.UI.Text txt;
	private int unlockNum;
	
	void Start()
	{
		DisplayNumber ();
	}
	
	public void DisplayNumber()
	{
		// Indices 0..6 each set one label; values outside that range leave the text as it was.
		if (CustomizePracticeSong.skinNumber == 0)
		{
			txt.text = "Alan Walker -\nFade";
		}
		if (CustomizePracticeSong.skinNumber == 1)
		{
			txt.text = "Tobu -\nNatural High";
		}
		if (CustomizePracticeSong.skinNumber == 2)
		{
			txt.text = "OMFG -\nHello";
		}
		if (CustomizePracticeSong.skinNumber == 3)
		{
			txt.text = "Dimrain47 -\nAt the Speed of Light";
		}
		if (CustomizePracticeSong.skinNumber == 4)
		{
			txt.text = "Env -\nBonus Level";
		}
		if (CustomizePracticeSong.skinNumber == 5)
		{
			txt.text = "Shurk -\nInside Your Mind";
		}
		if (CustomizePracticeSong.skinNumber == 6)
		{
			txt.text = "Random\nEvery Time";
		}
	}
}
