/*
 * Writes a label for CustomizeDeathSound.skinNumber into a UI Text, once on Start and again each
 * time the selector calls DisplayNumber after changing the index.
 */
using UnityEngine;

public class DeathSoundNumber : MonoBehaviour {
	
	public UnityEngine.UI.Text txt;
	private int unlockNum;
	
	void Start()
	{
		DisplayNumber ();
	}
	
	public void DisplayNumber()
	{
		// Each index 0..17 has its own independent check; only one can match, so exactly one label
		// is written, and any value outside that range leaves the previous text unchanged.
		if (CustomizeDeathSound.skinNumber == 0)
		{
			txt.text = "Original";
		}
		if (CustomizeDeathSound.skinNumber == 1)
		{
			txt.text = "Wasted";
		}
		if (CustomizeDeathSound.skinNumber == 2)
		{
			txt.text = "Sniped";
		}
		if (CustomizeDeathSound.skinNumber == 3)
		{
			txt.text = "Saanic";
		}
		if (CustomizeDeathSound.skinNumber == 4)
		{
			txt.text = "MLG";
		}
		if (CustomizeDeathSound.skinNumber == 5)
		{
			txt.text = "Foxyy";
		}
		if (CustomizeDeathSound.skinNumber == 6)
		{
			txt.text = "Flappy";
		}
		if (CustomizeDeathSound.skinNumber == 7)
		{
			txt.text = "Evil Lennys";
		}
		if (CustomizeDeathSound.skinNumber == 8)
		{
			txt.text = "TV Off";
		}
		if (CustomizeDeathSound.skinNumber == 9)
		{
			txt.text = "Police";
		}
		if (CustomizeDeathSound.skinNumber == 10)
		{
			txt.text = "Error";
		}
		if (CustomizeDeathSound.skinNumber == 11)
		{
			txt.text = "Blackhole";
		}
		if (CustomizeDeathSound.skinNumber == 12)
		{
			txt.text = "RIP";
		}
		if (CustomizeDeathSound.skinNumber == 13)
		{
			txt.text = "Doge";
		}
		if (CustomizeDeathSound.skinNumber == 14)
		{
			txt.text = "SpongeGar";
		}
		if (CustomizeDeathSound.skinNumber == 15)
		{
			txt.text = "Fireworks";
		}
		if (CustomizeDeathSound.skinNumber == 16)
		{
			txt.text = "Triggered";
		}
		if (CustomizeDeathSound.skinNumber == 17)
		{
			// Index 17, the top of the selector's wrap range, gets a label split over two lines.
			txt.text = "Random\nEvery Time";
		}
	}
}
