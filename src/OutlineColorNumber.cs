/*
 * Tints a SpriteRenderer with one of 23 Inspector-set colors picked by the saved
 * CurrentOutlineColor preference, using color00 instead in practice mode. PracticeHit briefly
 * flashes color06 and then sets color00.
 */
using UnityEngine;
using System.Collections;

public class OutlineColorNumber : MonoBehaviour {

	public SpriteRenderer thisRenderer;

	public Color color00 = Color.red;

	public Color color01 = Color.red;

	public Color color02 = Color.red;

	public Color color03 = Color.red;

	public Color color04 = Color.red;

	public Color color05 = Color.red;

	public Color color06 = Color.red;

	public Color color07 = Color.red;

	public Color color08 = Color.red;

	public Color color09 = Color.red;

	public Color color10 = Color.red;

	public Color color11 = Color.red;

	public Color color12 = Color.red;

	public Color color13 = Color.red;

	public Color color14 = Color.red;

	public Color color15 = Color.red;

	public Color color16 = Color.red;

	public Color color17 = Color.red;

	public Color color18 = Color.red;

	public Color color19 = Color.red;

	public Color color20 = Color.red;

	public Color color21 = Color.red;

	public Color color22 = Color.red;

	/// <summary>
	/// Running the flash as a coroutine lets the revert happen half a second later without blocking
	/// the caller.
	/// </summary>
	public void PracticeHit(){
		StartCoroutine (PracticeHitEnum ());
	}

	/// <summary>
	/// Ends on color00 rather than the saved outline color, matching what Start uses in practice
	/// mode. A second hit within 0.5 s starts another coroutine, and the earlier one still sets
	/// color00 when its wait ends.
	/// </summary>
	IEnumerator PracticeHitEnum(){
		
		thisRenderer.color = color06;

		yield return new WaitForSeconds (0.5f);

		thisRenderer.color = color00;
	
	}

	/// <summary>
	/// DashPlayer.inPractice is read only here, so later changes to it do not repaint the outline.
	/// </summary>
	void Start () {
	
		if (!DashPlayer.inPractice) {
			DisplayNumber ();
		} else {
			thisRenderer.color = color00;
		}

	}



	/// <summary>
	/// Reads the preference itself rather than CustomizeOutlineColor.skinNumber, so it shows only
	/// the saved value; a missing key reads as 0 and picks color00, while a number outside 0 to 22
	/// leaves the color unchanged.
	/// </summary>
	public void DisplayNumber(){
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 0) {
			thisRenderer.color = color00;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 1) {
			thisRenderer.color = color01;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 2) {
			thisRenderer.color = color02;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 3) {
			thisRenderer.color = color03;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 4) {
			thisRenderer.color = color04;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 5) {
			thisRenderer.color = color05;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 6) {
			thisRenderer.color = color06;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 7) {
			thisRenderer.color = color07;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 8) {
			thisRenderer.color = color08;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 9) {
			thisRenderer.color = color09;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 10) {
			thisRenderer.color = color10;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 11) {
			thisRenderer.color = color11;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 12) {
			thisRenderer.color = color12;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 13) {
			thisRenderer.color = color13;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 14) {
			thisRenderer.color = color14;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 15) {
			thisRenderer.color = color15;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 16) {
			thisRenderer.color = color16;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 17) {
			thisRenderer.color = color17;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 18) {
			thisRenderer.color = color18;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 19) {
			thisRenderer.color = color19;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 20) {
			thisRenderer.color = color20;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 21) {
			thisRenderer.color = color21;
		}
		if (PlayerPrefs.GetInt ("CurrentOutlineColor") == 22) {
			thisRenderer.color = color22;
		}
	}

}
