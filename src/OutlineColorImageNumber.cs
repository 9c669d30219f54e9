/*
 * Tints a UI Image with one of 23 Inspector-set colors chosen by the static index that
 * CustomizeOutlineColor keeps, and lets other code look up any of those colors by number.
 * CustomizeOutlineColor calls DisplayNumber after each change, and Start paints the initial color.
 */
using UnityEngine;
using UnityEngine.UI;

public class OutlineColorImageNumber : MonoBehaviour {

	/// <summary>
	/// The Image being tinted; it may be left unassigned, as Start checks.
	/// </summary>
	public Image thisRenderer;

	/// <summary>
	/// All 23 colors default to red until assigned in the Inspector, so unset slots look identical.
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

	/// <summary>
	/// The null check lets the component sit on objects with no Image assigned, skipping the first
	/// repaint.
	/// </summary>
	void Start () {
	
		if (thisRenderer != null) {
			DisplayNumber ();

		}

	}



	/// <summary>
	/// Sets the color matching CustomizeOutlineColor.skinNumber, for example 5 gives color05; a
	/// value outside 0 to 22 matches no branch and leaves the current color unchanged.
	/// </summary>
	public void DisplayNumber(){
		if (CustomizeOutlineColor.skinNumber == 0) {
			thisRenderer.color = color00;
		}
		if (CustomizeOutlineColor.skinNumber == 1) {
			thisRenderer.color = color01;
		}
		if (CustomizeOutlineColor.skinNumber == 2) {
			thisRenderer.color = color02;
		}
		if (CustomizeOutlineColor.skinNumber == 3) {
			thisRenderer.color = color03;
		}
		if (CustomizeOutlineColor.skinNumber == 4) {
			thisRenderer.color = color04;
		}
		if (CustomizeOutlineColor.skinNumber == 5) {
			thisRenderer.color = color05;
		}
		if (CustomizeOutlineColor.skinNumber == 6) {
			thisRenderer.color = color06;
		}
		if (CustomizeOutlineColor.skinNumber == 7) {
			thisRenderer.color = color07;
		}
		if (CustomizeOutlineColor.skinNumber == 8) {
			thisRenderer.color = color08;
		}
		if (CustomizeOutlineColor.skinNumber == 9) {
			thisRenderer.color = color09;
		}
		if (CustomizeOutlineColor.skinNumber == 10) {
			thisRenderer.color = color10;
		}
		if (CustomizeOutlineColor.skinNumber == 11) {
			thisRenderer.color = color11;
		}
		if (CustomizeOutlineColor.skinNumber == 12) {
			thisRenderer.color = color12;
		}
		if (CustomizeOutlineColor.skinNumber == 13) {
			thisRenderer.color = color13;
		}
		if (CustomizeOutlineColor.skinNumber == 14) {
			thisRenderer.color = color14;
		}
		if (CustomizeOutlineColor.skinNumber == 15) {
			thisRenderer.color = color15;
		}
		if (CustomizeOutlineColor.skinNumber == 16) {
			thisRenderer.color = color16;
		}
		if (CustomizeOutlineColor.skinNumber == 17) {
			thisRenderer.color = color17;
		}
		if (CustomizeOutlineColor.skinNumber == 18) {
			thisRenderer.color = color18;
		}
		if (CustomizeOutlineColor.skinNumber == 19) {
			thisRenderer.color = color19;
		}
		if (CustomizeOutlineColor.skinNumber == 20) {
			thisRenderer.color = color20;
		}
		if (CustomizeOutlineColor.skinNumber == 21) {
			thisRenderer.color = color21;
		}
		if (CustomizeOutlineColor.skinNumber == 22) {
			thisRenderer.color = color22;
		}
	}

	/// <summary>
	/// Maps an ID to its color independent of the current selection; IDs 0 to 21 pick their own
	/// slot, and 22 or any other value, negatives included, falls to the default. Unlike
	/// DisplayNumber, an out-of-range value still yields a color here.
	/// </summary>
	public Color GetColor(int colorID){
		Color colorAmt;


		switch (colorID) {
		case 0:
			{
				colorAmt = color00;
				break;
			}
		case 1:
			{
				colorAmt = color01;
				break;
			}
		case 2:
			{
				colorAmt = color02;
				break;
			}
		case 3:
			{
				colorAmt = color03;
				break;
			}
		case 4:
			{
				colorAmt = color04;
				break;
			}
		case 5:
			{
				colorAmt = color05;
				break;
			}
		case 6:
			{
				colorAmt = color06;
				break;
			}
		case 7:
			{
				colorAmt = color07;
				break;
			}
		case 8:
			{
				colorAmt = color08;
				break;
			}
		case 9:
			{
				colorAmt = color09;
				break;
			}
		case 10:
			{
				colorAmt = color10;
				break;
			}
		case 11:
			{
				colorAmt = color11;
				break;
			}
		case 12:
			{
				colorAmt = color12;
				break;
			}
		case 13:
			{
				colorAmt = color13;
				break;
			}
		case 14:
			{
				colorAmt = color14;
				break;
			}
		case 15:
			{
				colorAmt = color15;
				break;
			}
		case 16:
			{
				colorAmt = color16;
				break;
			}
		case 17:
			{
				colorAmt = color17;
				break;
			}
		case 18:
			{
				colorAmt = color18;
				break;
			}
		case 19:
			{
				colorAmt = color19;
				break;
			}
		case 20:
			{
				colorAmt = color20;
				break;
			}
		case 21:
			{
				colorAmt = color21;
				break;
			}
		// Example: GetColor(30) and GetColor(-1) both return color22.
		default:
			{
				colorAmt = color22;
				break;
			}
		}

		return colorAmt;

		}

}
