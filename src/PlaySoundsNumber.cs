/*
 * Sets the UI label for CustomizePlaySounds.skinNumber on Start and whenever the selector calls
 * DisplayNumber; indices 0..5 each write one label, and other values leave the text unchanged.
 */
using UnityEngine;

public class PlaySoundsNumber : MonoBehaviour {
	
	public UnityEngine.UI.Text txt;
	private int unlockNum;

	void Start()
	{
		DisplayNumber ();
	}
	
	public void DisplayNumber()
	{
		if (CustomizePlaySounds.skinNumber == 0)
		{
			txt.text = "(Original)\n Zoom In";
		}
		if (CustomizePlaySounds.skinNumber == 1)
		{
			txt.text = "MLG";
		}
		if (CustomizePlaySounds.skinNumber == 2)
		{
			txt.text = "Sniper";
		}
		if (CustomizePlaySounds.skinNumber == 3)
		{
			txt.text = "Transform";
		}
		if (CustomizePlaySounds.skinNumber == 4)
		{
			txt.text = "Insert Coin";
		}
		if (CustomizePlaySounds.skinNumber == 5)
		{
			txt.text = "Stretch";
		}
	}
}
