/*
 * Tints a TrailRenderer's material according to the saved CurrentTrailColor choice, writing each
 * color to the material's _TintColor property. It uses the same value-to-color table and the same
 * looping patterns as the particle version. Start applies the choice once, or color01 when
 * DashPlayer.inPractice is set. DisplayNumber turns the saved integer into either a single
 * SetColor call or an endless coroutine that rewrites the tint every half second. The 29 color
 * fields, all red by default, are the shared palette, and the tint is only visible if the trail's
 * shader reads a property named _TintColor.
 */
using System.Collections;
using UnityEngine;

public class AssignTrailColorWave : MonoBehaviour {
	/// <summary>
	/// Holds a TrailRenderer. This code changes only its material's _TintColor and never its
	/// colorGradient.
	/// </summary>
	public TrailRenderer particleSystem01;
	/// <summary>
	/// Every field defaults to red, so any field left unassigned in the inspector tints the trail
	/// red in each choice or pattern that names it.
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
		// In practice runs only color01 is applied and no pattern coroutine starts, whatever the
		// saved value is.
		if (!DashPlayer.inPractice)
		{

			DisplayNumber ();


		}
		else
		{
			// Reading material rather than sharedMaterial gives this renderer its own material
			// instance, so the tint does not spread to other renderers using the same asset.
			particleSystem01.material.SetColor("_TintColor", color01);
		}

	}
	/// <summary>
	/// Reads CurrentTrailColor (0 if unset) and tests it against each value from 0 to 35 in turn.
	/// Values 0 to 20 set one tint and 21 to 35 start a looping pattern. Nothing stops an earlier
	/// pattern, so calling this again while a loop runs leaves both loops rewriting the tint, and
	/// the last write within each half second wins.
	/// </summary>
	public void DisplayNumber()
	{


		// An unset key reads as 0, which gives color01. Saved value 1 gives color00, and 2 to 20
		// give the field with the same number, e.g. 7 gives color07.
		if (PlayerPrefs.GetInt("CurrentTrailColor") == 0)
		{
			particleSystem01.material.SetColor("_TintColor", color01);
		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 1)
		{
			particleSystem01.material.SetColor("_TintColor", color00);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 2)
		{
			particleSystem01.material.SetColor("_TintColor", color02);

		}
		if (PlayerPrefs.GetInt("CurrentTrailColor") == 3)
		{
			particleSystem01.material.SetColor("_TintColor", color03);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 4)
		{
			particleSystem01.material.SetColor("_TintColor", color04);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 5)
		{
			particleSystem01.material.SetColor("_TintColor", color05);


		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 6)
		{
			particleSystem01.material.SetColor("_TintColor", color06);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 7)
		{
			particleSystem01.material.SetColor("_TintColor", color07);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 8)
		{
			particleSystem01.material.SetColor("_TintColor", color08);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 9)
		{
			particleSystem01.material.SetColor("_TintColor", color09);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 10)
		{
			particleSystem01.material.SetColor("_TintColor", color10);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 11)
		{
			particleSystem01.material.SetColor("_TintColor", color11);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 12)
		{
			particleSystem01.material.SetColor("_TintColor", color12);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 13)
		{
			particleSystem01.material.SetColor("_TintColor", color13);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 14)
		{
			particleSystem01.material.SetColor("_TintColor", color14);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 15)
		{
			particleSystem01.material.SetColor("_TintColor", color15);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 16)
		{
			particleSystem01.material.SetColor("_TintColor", color16);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 17)
		{
			particleSystem01.material.SetColor("_TintColor", color17);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 18)
		{
			particleSystem01.material.SetColor("_TintColor", color18);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 19)
		{
			particleSystem01.material.SetColor("_TintColor", color19);

		}

		if (PlayerPrefs.GetInt("CurrentTrailColor") == 20)
		{
			particleSystem01.material.SetColor("_TintColor", color20);

		}


		// Values 21 to 35 start endless coroutines: 21 starts RareCharacter, and 22 to 35 start
		// MixTrail01 to MixTrail14 in order, e.g. 30 starts MixTrail09.
		if (PlayerPrefs.GetInt("CurrentTrailColor") == 21)
		{
			StartCoroutine(RareCharacter());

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

		// 35 is the highest value handled; anything above it, or any negative value, leaves the
		// tint as it was.
		if (PlayerPrefs.GetInt("CurrentTrailColor") == 35)
		{
			StartCoroutine(MixTrail14());
		}







	}



	/// <summary>
	/// Cycles ten colors in the order 05, 10, 01, 09, 02, 08, 03, 07, 04, 06, each held for 0.5 s,
	/// so one pass takes five seconds.
	/// </summary>
	IEnumerator RareCharacter()
	{

		// The loop never exits by itself; it ends only when StopCoroutine is called on it or the
		// GameObject is deactivated or destroyed.
		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color05);
			// WaitForSeconds follows scaled time, so a Time.timeScale of 0 freezes the tint on its
			// current color.
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color10);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color01);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color09);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color02);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color08);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color03);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color07);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color04);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color06);
			yield return new WaitForSeconds(0.5f);

		}
	}


	/// <summary>
	/// Alternates color03 and color07 every half second, a one-second cycle, for saved value 22.
	/// </summary>
	IEnumerator MixTrail01()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color03);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color07);
			yield return new WaitForSeconds(0.5f);


		}
	}

	/// <summary>
	/// Alternates color21 and color25; both fields are used only by patterns, never by a
	/// single-color value.
	/// </summary>
	IEnumerator MixTrail02()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color21);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color25);
			yield return new WaitForSeconds(0.5f);


		}
	}

	/// <summary>
	/// Pairs color00, which is otherwise reached by saved value 1, with color28, a field that no
	/// single-color value selects.
	/// </summary>
	IEnumerator MixTrail03()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color00);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color28);
			yield return new WaitForSeconds(0.5f);


		}
	}

	IEnumerator MixTrail04()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color07);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color12);
			yield return new WaitForSeconds(0.5f);


		}
	}

	IEnumerator MixTrail05()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color24);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color08);
			yield return new WaitForSeconds(0.5f);


		}
	}

	IEnumerator MixTrail06()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color05);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color10);
			yield return new WaitForSeconds(0.5f);


		}
	}

	/// <summary>
	/// Three steps, color00, color07 and color08, make a 1.5-second cycle; MixTrail09, MixTrail10
	/// and MixTrail14 also use three steps.
	/// </summary>
	IEnumerator MixTrail07()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color00);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color07);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color08);
			yield return new WaitForSeconds(0.5f);

		}
	}

	IEnumerator MixTrail08()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color10);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color25);
			yield return new WaitForSeconds(0.5f);


		}
	}

	/// <summary>
	/// Uses color26 and color24, which are reachable only through patterns, before returning to
	/// color09.
	/// </summary>
	IEnumerator MixTrail09()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color26);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color24);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color09);
			yield return new WaitForSeconds(0.5f);

		}
	}

	IEnumerator MixTrail10()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color27);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color07);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color10);
			yield return new WaitForSeconds(0.5f);

		}
	}

	IEnumerator MixTrail11()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color11);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color12);
			yield return new WaitForSeconds(0.5f);


		}
	}

	IEnumerator MixTrail12()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color14);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color15);
			yield return new WaitForSeconds(0.5f);


		}
	}

	IEnumerator MixTrail13()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color16);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color17);
			yield return new WaitForSeconds(0.5f);


		}
	}

	/// <summary>
	/// Started by saved value 35, the last pattern: color10, color09 and color07, 0.5 s each.
	/// </summary>
	IEnumerator MixTrail14()
	{

		while(true)
		{

			particleSystem01.material.SetColor("_TintColor", color10);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color09);
			yield return new WaitForSeconds(0.5f);
			particleSystem01.material.SetColor("_TintColor", color07);
			yield return new WaitForSeconds(0.5f);

		}
	}










}
