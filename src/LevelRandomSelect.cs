/*
 * Plays a roulette-style level pick on a text label. After a 2 s pause the routine starts the
 * animation, then writes a random level name eight times. The waits between writes grow from 0.25
 * s to 0.6 s, so the text changes more and more slowly. The final pick is what stays on screen and
 * in randomInt. It is the eighth write, made 4.6 s after the routine starts (2 + 4×0.25 + 2×0.5 +
 * 0.6).
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class LevelRandomSelect : MonoBehaviour {

	public Text txt;
	
	/// <summary>
	/// Keeps the most recent pick, 0 to 12. After the routine ends it holds the index of the name
	/// left on screen.
	/// </summary>
	int randomInt;
	public Animation anim; 

	void Start () {

	}

	public void SelectLevelFunc()
	{

	}


	/// <summary>
	/// Each step follows the same pattern: pick an index, write its name, then wait. Because every
	/// step repeats the same 13-way mapping, a change to a level name must be made in all eight
	/// blocks to stay consistent.
	/// </summary>
	IEnumerator SelectLevelEnum () 
	{	

		// The 2 s pause comes before the animation starts, so the label keeps its earlier text for
		// that time.
		yield return new WaitForSeconds (2f);
			// Play with no clip name plays the Animation component's default clip.
			anim.Play ();

		// The integer overload of Random.Range leaves out its upper bound, so this yields 0 to 12.
		// That matches the 13 branches below, and exactly one of them sets the text.
		randomInt = Random.Range (0, 13); 
		
		if (randomInt == 0) {txt.text = "Level 1 Stereo Madness 2";}
		if (randomInt == 1) {txt.text = "Level 2 Neon Lights";}
		if (randomInt == 2) {txt.text = "Level 3 Level Up";}
		if (randomInt == 3) {txt.text = "Level 4 Neglected Perfection";}
		if (randomInt == 4) {txt.text = "Level 5 Xenogenesis";}
		if (randomInt == 5) {txt.text = "Level 6 Time Lapse";}
		// The indices skip level numbers here: 6 to 12 name levels 11, 12, 13, 14, 16, 17 and 18,
		// not 7 to 13.
		if (randomInt == 6) {txt.text = "Level 11 Viper";}
		if (randomInt == 7) {txt.text = "Level 12 Haunted";}
		if (randomInt == 8) {txt.text = "Level 13 Pursuit";}
		if (randomInt == 9) {txt.text = "Level 14 Genesis";}
		if (randomInt == 10) {txt.text = "Level 16 Unarmed";}
		if (randomInt == 11) {txt.text = "Level 17 Absolution";}
		if (randomInt == 12) {txt.text = "Level 18 Bass Knight";}

			// The first four gaps are 0.25 s each, giving quick changes at the start of the spin.
			yield return new WaitForSeconds (0.25f);
		
		randomInt = Random.Range (0, 13); 
		
		if (randomInt == 0) {txt.text = "Level 1 Stereo Madness 2";}
		if (randomInt == 1) {txt.text = "Level 2 Neon Lights";}
		if (randomInt == 2) {txt.text = "Level 3 Level Up";}
		if (randomInt == 3) {txt.text = "Level 4 Neglected Perfection";}
		if (randomInt == 4) {txt.text = "Level 5 Xenogenesis";}
		if (randomInt == 5) {txt.text = "Level 6 Time Lapse";}
		if (randomInt == 6) {txt.text = "Level 11 Viper";}
		if (randomInt == 7) {txt.text = "Level 12 Haunted";}
		if (randomInt == 8) {txt.text = "Level 13 Pursuit";}
		if (randomInt == 9) {txt.text = "Level 14 Genesis";}
		if (randomInt == 10) {txt.text = "Level 16 Unarmed";}
		if (randomInt == 11) {txt.text = "Level 17 Absolution";}
		if (randomInt == 12) {txt.text = "Level 18 Bass Knight";}
			yield return new WaitForSeconds (0.25f);

		randomInt = Random.Range (0, 13); 
		
		if (randomInt == 0) {txt.text = "Level 1 Stereo Madness 2";}
		if (randomInt == 1) {txt.text = "Level 2 Neon Lights";}
		if (randomInt == 2) {txt.text = "Level 3 Level Up";}
		if (randomInt == 3) {txt.text = "Level 4 Neglected Perfection";}
		if (randomInt == 4) {txt.text = "Level 5 Xenogenesis";}
		if (randomInt == 5) {txt.text = "Level 6 Time Lapse";}
		if (randomInt == 6) {txt.text = "Level 11 Viper";}
		if (randomInt == 7) {txt.text = "Level 12 Haunted";}
		if (randomInt == 8) {txt.text = "Level 13 Pursuit";}
		if (randomInt == 9) {txt.text = "Level 14 Genesis";}
		if (randomInt == 10) {txt.text = "Level 16 Unarmed";}
		if (randomInt == 11) {txt.text = "Level 17 Absolution";}
		if (randomInt == 12) {txt.text = "Level 18 Bass Knight";}
		
			yield return new WaitForSeconds (0.25f);

		randomInt = Random.Range (0, 13); 
		
		if (randomInt == 0) {txt.text = "Level 1 Stereo Madness 2";}
		if (randomInt == 1) {txt.text = "Level 2 Neon Lights";}
		if (randomInt == 2) {txt.text = "Level 3 Level Up";}
		if (randomInt == 3) {txt.text = "Level 4 Neglected Perfection";}
		if (randomInt == 4) {txt.text = "Level 5 Xenogenesis";}
		if (randomInt == 5) {txt.text = "Level 6 Time Lapse";}
		if (randomInt == 6) {txt.text = "Level 11 Viper";}
		if (randomInt == 7) {txt.text = "Level 12 Haunted";}
		if (randomInt == 8) {txt.text = "Level 13 Pursuit";}
		if (randomInt == 9) {txt.text = "Level 14 Genesis";}
		if (randomInt == 10) {txt.text = "Level 16 Unarmed";}
		if (randomInt == 11) {txt.text = "Level 17 Absolution";}
		if (randomInt == 12) {txt.text = "Level 18 Bass Knight";}
		
			yield return new WaitForSeconds (0.25f);

		randomInt = Random.Range (0, 13); 
		
		if (randomInt == 0) {txt.text = "Level 1 Stereo Madness 2";}
		if (randomInt == 1) {txt.text = "Level 2 Neon Lights";}
		if (randomInt == 2) {txt.text = "Level 3 Level Up";}
		if (randomInt == 3) {txt.text = "Level 4 Neglected Perfection";}
		if (randomInt == 4) {txt.text = "Level 5 Xenogenesis";}
		if (randomInt == 5) {txt.text = "Level 6 Time Lapse";}
		if (randomInt == 6) {txt.text = "Level 11 Viper";}
		if (randomInt == 7) {txt.text = "Level 12 Haunted";}
		if (randomInt == 8) {txt.text = "Level 13 Pursuit";}
		if (randomInt == 9) {txt.text = "Level 14 Genesis";}
		if (randomInt == 10) {txt.text = "Level 16 Unarmed";}
		if (randomInt == 11) {txt.text = "Level 17 Absolution";}
		if (randomInt == 12) {txt.text = "Level 18 Bass Knight";}
		
			// From here the gaps widen to 0.5 s and then 0.6 s, slowing the last few changes.
			yield return new WaitForSeconds (0.5f);

		randomInt = Random.Range (0, 13); 
		
		if (randomInt == 0) {txt.text = "Level 1 Stereo Madness 2";}
		if (randomInt == 1) {txt.text = "Level 2 Neon Lights";}
		if (randomInt == 2) {txt.text = "Level 3 Level Up";}
		if (randomInt == 3) {txt.text = "Level 4 Neglected Perfection";}
		if (randomInt == 4) {txt.text = "Level 5 Xenogenesis";}
		if (randomInt == 5) {txt.text = "Level 6 Time Lapse";}
		if (randomInt == 6) {txt.text = "Level 11 Viper";}
		if (randomInt == 7) {txt.text = "Level 12 Haunted";}
		if (randomInt == 8) {txt.text = "Level 13 Pursuit";}
		if (randomInt == 9) {txt.text = "Level 14 Genesis";}
		if (randomInt == 10) {txt.text = "Level 16 Unarmed";}
		if (randomInt == 11) {txt.text = "Level 17 Absolution";}
		if (randomInt == 12) {txt.text = "Level 18 Bass Knight";}
			yield return new WaitForSeconds (0.5f);

		randomInt = Random.Range (0, 13); 
		
		if (randomInt == 0) {txt.text = "Level 1 Stereo Madness 2";}
		if (randomInt == 1) {txt.text = "Level 2 Neon Lights";}
		if (randomInt == 2) {txt.text = "Level 3 Level Up";}
		if (randomInt == 3) {txt.text = "Level 4 Neglected Perfection";}
		if (randomInt == 4) {txt.text = "Level 5 Xenogenesis";}
		if (randomInt == 5) {txt.text = "Level 6 Time Lapse";}
		if (randomInt == 6) {txt.text = "Level 11 Viper";}
		if (randomInt == 7) {txt.text = "Level 12 Haunted";}
		if (randomInt == 8) {txt.text = "Level 13 Pursuit";}
		if (randomInt == 9) {txt.text = "Level 14 Genesis";}
		if (randomInt == 10) {txt.text = "Level 16 Unarmed";}
		if (randomInt == 11) {txt.text = "Level 17 Absolution";}
		if (randomInt == 12) {txt.text = "Level 18 Bass Knight";}
			yield return new WaitForSeconds (0.6f);

		// This eighth pick is the result. No wait follows it, so the routine ends right after
		// setting the text.
		randomInt = Random.Range (0, 13); 
		
		if (randomInt == 0) {txt.text = "Level 1 Stereo Madness 2";}
		if (randomInt == 1) {txt.text = "Level 2 Neon Lights";}
		if (randomInt == 2) {txt.text = "Level 3 Level Up";}
		if (randomInt == 3) {txt.text = "Level 4 Neglected Perfection";}
		if (randomInt == 4) {txt.text = "Level 5 Xenogenesis";}
		if (randomInt == 5) {txt.text = "Level 6 Time Lapse";}
		if (randomInt == 6) {txt.text = "Level 11 Viper";}
		if (randomInt == 7) {txt.text = "Level 12 Haunted";}
		if (randomInt == 8) {txt.text = "Level 13 Pursuit";}
		if (randomInt == 9) {txt.text = "Level 14 Genesis";}
		if (randomInt == 10) {txt.text = "Level 16 Unarmed";}
		if (randomInt == 11) {txt.text = "Level 17 Absolution";}
		if (randomInt == 12) {txt.text = "Level 18 Bass Knight";}
	}

}
