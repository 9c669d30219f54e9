/*
 * Colors a particle system's new particles according to the saved CurrentTrailColor choice. The
 * choice gives either one fixed color or an endless coroutine that cycles through several colors.
 * Start applies the choice once, but uses color01 instead when DashPlayer.inPractice is set.
 * DisplayNumber maps the saved integer to a color or a pattern, and switchColor applies it again
 * after a two-second delay through switchMyColor. The 29 color fields are the palette that every
 * branch and pattern draws from, and each starts as red until it is set in the inspector.
 */
using System.Collections;
using UnityEngine;

public class AssignTrailColor : MonoBehaviour {
	/// <summary>
	/// Only startColor is assigned, so each new color affects particles emitted after the
	/// assignment, not particles already alive.
	/// </summary>
	public ParticleSystem particleSystem01;
	/// <summary>
	/// Branches and patterns name these fields directly, so renaming or reassigning one changes
	/// every saved choice that uses it; an unset field stays red.
	/// </summary>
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
	public Color color23 = Color.red;
	public Color color24 = Color.red;
	public Color color25 = Color.red;
	public Color color26 = Color.red;
	public Color color27 = Color.red;
	public Color color28 = Color.red;

	void Start()
	{
// In practice runs the saved choice is ignored, and no cycling coroutine is started from here.
if (!DashPlayer.inPractice)
{

		DisplayNumber ();


	}
	else{

		particleSystem01.startColor = color01;

	}

	}

	/// <summary>
	/// Waits two seconds and then applies the saved choice again. WaitForSeconds uses scaled time,
	/// so the delay stretches when Time.timeScale is below 1 and never ends while it is 0.
	/// </summary>
	IEnumerator switchMyColor() {
		yield return new WaitForSeconds (2);
			DisplayNumber ();

	}
	public void switchColor() {

			// The string form looks up the coroutine by method name, so renaming switchMyColor
			// breaks this call at run time rather than at compile time.
			StartCoroutine ("switchMyColor");
	


	}


	/// <summary>
	/// Reads CurrentTrailColor (0 if unset) and compares it with each value from 0 to 35. Values 0
	/// to 20 set one color and 21 to 35 start a looping pattern. Any other value changes nothing.
	/// Each call starts a new coroutine and stops none, so a repeated call for a pattern leaves the
	/// earlier loop running alongside it, with both writing startColor.
	/// </summary>
	public void DisplayNumber()
	{


// Values 0 and 1 are crossed: 0, which is also what an unset key gives, picks color01, and 1 picks
// color00. Values 2 to 20 use the field with the same number.
if (PlayerPrefs.GetInt("CurrentTrailColor") == 0)
			{
				particleSystem01.startColor = color01;
			
			}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 1)
	{
		particleSystem01.startColor = color00;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 2)
	{
		particleSystem01.startColor = color02;

	}
			if (PlayerPrefs.GetInt("CurrentTrailColor") == 3)
	{
		particleSystem01.startColor = color03;

	}

			if (PlayerPrefs.GetInt("CurrentTrailColor") == 4)
	{
				particleSystem01.startColor = color04;

	}

			if (PlayerPrefs.GetInt("CurrentTrailColor") == 5)
	{
		particleSystem01.startColor = color05;


	}

			if (PlayerPrefs.GetInt("CurrentTrailColor") == 6)
	{
		particleSystem01.startColor = color06;

	}

if (PlayerPrefs.GetInt("CurrentTrailColor") == 7)
	{
		particleSystem01.startColor = color07;

	}

			if (PlayerPrefs.GetInt("CurrentTrailColor") == 8)
	{
		particleSystem01.startColor = color08;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 9)
	{
		particleSystem01.startColor = color09;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 10)
	{
		particleSystem01.startColor = color10;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 11)
	{
		particleSystem01.startColor = color11;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 12)
	{
		particleSystem01.startColor = color12;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 13)
	{
		particleSystem01.startColor = color13;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 14)
	{
		particleSystem01.startColor = color14;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 15)
	{
		particleSystem01.startColor = color15;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 16)
	{
		particleSystem01.startColor = color16;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 17)
	{
		particleSystem01.startColor = color17;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 18)
	{
		particleSystem01.startColor = color18;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 19)
	{
		particleSystem01.startColor = color19;

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 20)
	{
		particleSystem01.startColor = color20;

	}


	// From here on, each value starts an endless coroutine instead of setting one color. For
	// example, 22 starts MixTrail01, which alternates color03 and color07.
	if (PlayerPrefs.GetInt("CurrentTrailColor") == 21)
	{
		StartCoroutine(RainbowTrail());

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 22)
	{
		StartCoroutine(MixTrail01());

	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 23)
	{
		StartCoroutine(MixTrail02());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 24)
	{
		StartCoroutine(MixTrail03());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 25)
	{
		StartCoroutine(MixTrail04());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 26)
	{
		StartCoroutine(MixTrail05());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 27)
	{
		StartCoroutine(MixTrail06());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 28)
	{
		StartCoroutine(MixTrail07());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 29)
	{
		StartCoroutine(MixTrail08());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 30)
	{
		StartCoroutine(MixTrail09());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 31)
	{
		StartCoroutine(MixTrail10());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 32)
	{
		StartCoroutine(MixTrail11());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 33)
	{
		StartCoroutine(MixTrail12());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 34)
	{
		StartCoroutine(MixTrail13());
	}

	if (PlayerPrefs.GetInt("CurrentTrailColor") == 35)
	{
		StartCoroutine(MixTrail14());
	}







	}



	/// <summary>
	/// Ten half-second steps make a five-second cycle. The order interleaves 05, 01, 02, 03, 04
	/// with 10, 09, 08, 07, 06.
	/// </summary>
	IEnumerator RainbowTrail()
	{

		// No exit: the loop runs until StopCoroutine is called on it or the GameObject is
		// deactivated or destroyed.
		while(true)
		{

				particleSystem01.startColor = color05;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color10;
			yield return new WaitForSeconds(0.5f);
				particleSystem01.startColor = color01;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color09;
			yield return new WaitForSeconds(0.5f);
				particleSystem01.startColor = color02;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color08;
			yield return new WaitForSeconds(0.5f);
				particleSystem01.startColor = color03;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color07;
			yield return new WaitForSeconds(0.5f);
				particleSystem01.startColor = color04;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color06;
			yield return new WaitForSeconds(0.5f);

		}
	}


	/// <summary>
	/// Holds color03 and then color07 for 0.5 s each, a one-second cycle.
	/// </summary>
	IEnumerator MixTrail01()
	{

		while(true)
		{

				particleSystem01.startColor = color03;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color07;
			yield return new WaitForSeconds(0.5f);
				

		}
	}

	/// <summary>
	/// MixTrail02 to MixTrail14 share this shape, holding each listed color for 0.5 s, so two
	/// colors give a one-second cycle.
	/// </summary>
	IEnumerator MixTrail02()
	{

		while(true)
		{

				particleSystem01.startColor = color21;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color25;
			yield return new WaitForSeconds(0.5f);
				

		}
	}

	IEnumerator MixTrail03()
	{

		while(true)
		{

				particleSystem01.startColor = color00;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color28;
			yield return new WaitForSeconds(0.5f);
				

		}
	}

	IEnumerator MixTrail04()
	{

		while(true)
		{

				particleSystem01.startColor = color07;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color12;
			yield return new WaitForSeconds(0.5f);
				

		}
	}

	IEnumerator MixTrail05()
	{

		while(true)
		{

				particleSystem01.startColor = color24;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color08;
			yield return new WaitForSeconds(0.5f);
				

		}
	}

	IEnumerator MixTrail06()
	{

		while(true)
		{

				particleSystem01.startColor = color05;
			yield return new WaitForSeconds(0.5f);
				particleSystem01.startColor = color10;
			yield return new WaitForSeconds(0.5f);
				

		}
	}

	/// <summary>
	/// Three colors here make a 1.5-second cycle. MixTrail09, MixTrail10 and MixTrail14 are the
	/// other three-step patterns.
	/// </summary>
	IEnumerator MixTrail07()
	{

		while(true)
		{

				particleSystem01.startColor = color00;
			yield return new WaitForSeconds(0.5f);
				particleSystem01.startColor = color07;
			yield return new WaitForSeconds(0.5f);
				particleSystem01.startColor = color08;
			yield return new WaitForSeconds(0.5f);

		}
	}

	IEnumerator MixTrail08()
	{

		while(true)
		{

				particleSystem01.startColor = color10;
			yield return new WaitForSeconds(0.5f);
				particleSystem01.startColor = color25;
			yield return new WaitForSeconds(0.5f);
				

		}
	}

	IEnumerator MixTrail09()
	{

		while(true)
		{

				particleSystem01.startColor = color26;
			yield return new WaitForSeconds(0.5f);
			particleSystem01.startColor = color24;
			yield return new WaitForSeconds(0.5f);
			particleSystem01.startColor = color09;
			yield return new WaitForSeconds(0.5f);

		}
	}

	IEnumerator MixTrail10()
	{

		while(true)
		{

				particleSystem01.startColor = color27;
			yield return new WaitForSeconds(0.5f);
			particleSystem01.startColor = color07;
			yield return new WaitForSeconds(0.5f);
			particleSystem01.startColor = color10;
			yield return new WaitForSeconds(0.5f);

		}
	}

	IEnumerator MixTrail11()
	{

		while(true)
		{

				particleSystem01.startColor = color11;
			yield return new WaitForSeconds(0.5f);
			particleSystem01.startColor = color12;
			yield return new WaitForSeconds(0.5f);
				

		}
	}

	IEnumerator MixTrail12()
	{

		while(true)
		{

				particleSystem01.startColor = color14;
			yield return new WaitForSeconds(0.5f);
						particleSystem01.startColor = color15;
			yield return new WaitForSeconds(0.5f);
				

		}
	}

	IEnumerator MixTrail13()
	{

		while(true)
		{

				particleSystem01.startColor = color16;
			yield return new WaitForSeconds(0.5f);
							particleSystem01.startColor = color17;
			yield return new WaitForSeconds(0.5f);
				

		}
	}

	/// <summary>
	/// Reached from saved value 35, the highest value DisplayNumber handles.
	/// </summary>
	IEnumerator MixTrail14()
	{

		while(true)
		{

				particleSystem01.startColor = color10;
			yield return new WaitForSeconds(0.5f);
			particleSystem01.startColor = color09;
			yield return new WaitForSeconds(0.5f);
			particleSystem01.startColor = color07;
			yield return new WaitForSeconds(0.5f);

		}
	}










}
