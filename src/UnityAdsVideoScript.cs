using UnityEngine;
using UnityEngine.UI;

/// <summary>
///  Shows feedback after a Unity video ad: a "+Coins" animation when a reward was granted, or a "no connection" animation.
/// </summary>
public class UnityAdsVideoScript : MonoBehaviour {

	// A reference to a "+Coins" Object,
	// Used to indicate that a player has earned an amount of Coins
	public GameObject COINSgameObject;	

	// A reference to Animation that is Playing in Unity Editor,
	// Used to handle Rotation/Scale of "+Coins" Object
	public Animation animClip;					
	public Animation noConnectionClip;

	/// <summary>
	/// Static, so every instance shares this flag; whichever instance next calls DisplayAd consumes
	/// it.
	/// </summary>
	public static bool isSet;
	public static bool noConnection;

  	// This method is referenced Outside of this Script
	public void DisplayAd() {	
		// Run the display logic
		DisplayUpdate();
	}

	// This method will determine what to display after a Unity Ad
	private void DisplayUpdate() {
		// If there was no connection, play the "no connection" animation once
		if (noConnection) {
			noConnectionClip.Play();
			// Cleared after playing so a later DisplayAd never replays it; the two checks are
			// independent, so one call can play both animations.
			noConnection = false;
		}
		// If isSet is true, Display a "+Coins" Object to the screen
		if (isSet) {
			// Play the animation clip of the Object, and turn isSet to false
			animClip.Play();
			isSet = false;
		}
	}	
}
