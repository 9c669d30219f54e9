/*
 * Shows the sprite at CustomizeBackgroundImage's static skinNumber, once at Start and again on
 * each DisplayNumber call.
 */
using UnityEngine;
using UnityEngine.UI;
using uCPf;



public class BackgroundImageNumber : MonoBehaviour {
	public Sprite[] colorSprites;
	public Image thisRenderer;

	
	void Start(){
		DisplayNumber();

	}

	public void DisplayNumber(){
		thisRenderer.sprite = colorSprites[CustomizeBackgroundImage.skinNumber];

	}





}
