/*
 * Maps CustomizeMenuSong.skinNumber to a two-line UI label, drawn on Start and redrawn when the
 * selector calls DisplayNumber after each step.
 */
using UnityEngine;

public class MenuSongNumber : MonoBehaviour {
	
	public UnityEngine.UI.Text txt;
	private int unlockNum;

	void Start()
	{
		DisplayNumber ();
	}
	
	public void DisplayNumber()
	{
		// Indices 0..13 are checked separately; each matches at most once, and a value outside
		// that range writes nothing, so the text keeps whatever it showed before.
		if (CustomizeMenuSong.skinNumber == 0)
		{
			txt.text = "Shurk -\nStargazing";
		}
		if (CustomizeMenuSong.skinNumber == 1)
		{
			txt.text = "From The\nDust - Breath";
		}
		if (CustomizeMenuSong.skinNumber == 2)
		{
			txt.text = "TeknoAXE -\nEverywhere";
		}
		if (CustomizeMenuSong.skinNumber == 3)
		{
			txt.text = "Env -\nUprise";
		}
		if (CustomizeMenuSong.skinNumber == 4)
		{
			txt.text = "Xtrullor -\nScreamroom";
		}
		if (CustomizeMenuSong.skinNumber == 5)
		{
			txt.text = "F-777 -\nFlying n Stuff";
		}
		if (CustomizeMenuSong.skinNumber == 6)
		{
			txt.text = "NIGHTKilla -\nPoltergeist";
		}
		if (CustomizeMenuSong.skinNumber == 7)
		{
			txt.text = "Detious -\nGolden Haze";
		}
		if (CustomizeMenuSong.skinNumber == 8)
		{
			txt.text = "Jomekka -\nEigtho";
		}
		if (CustomizeMenuSong.skinNumber == 9)
		{
			txt.text = "K-391 -\nThis Is Felicitas";
		}
		if (CustomizeMenuSong.skinNumber == 10)
		{
			txt.text = "Nameless Warning -\nThings In Life";
		}
		if (CustomizeMenuSong.skinNumber == 11)
		{
			txt.text = "Shurk -\nThe Maze";
		}
		if (CustomizeMenuSong.skinNumber == 12)
		{
			txt.text = "Kevin Macleod -\nWho Likes To Party";
		}
		// Index 13 is the last one the selector reaches before wrapping back to 0.
		if (CustomizeMenuSong.skinNumber == 13)
		{
			txt.text = "Random\nEvery Time";
		}
	}
}
