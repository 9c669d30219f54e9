/*
 * Cycles a speed-battery skin choice from 0 to 4 with the bumpers while BackButtonLevel.switchInt
 * is 13, and shows colorSprites[skinNumber] in thisRenderer. Awake loads the stored value, which
 * is 0 when none was stored, and clears changedSomething. Each press sets changedSomething.
 */
using UnityEngine;
using UnityEngine.UI;
using uCPf;



public class CustomizeBatterySpeed : MonoBehaviour {
	public static int skinNumber = 0;
	
	public Animation changeCharAnim;
	public Sprite[] colorSprites;
	public Image thisRenderer;

	public static bool changedSomething;
	
	void Awake(){
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt("CurrentBatterySpeed");
	ChangeCharacter();

	}

	public void RightButton(){
		changedSomething = true;
		if(skinNumber == 4){
			// Forward wrap: 4 - 5 = -1, then +1 gives 0. The left wrap is 0 + 5 - 1 = 4, so
			// colorSprites must hold at least five sprites.
			skinNumber = skinNumber - 5;
		}
		skinNumber++;
		changeCharAnim.Play("ScaleCharAnim");
	ChangeCharacter();
	}

public void LeftButton(){
		changedSomething = true;
	if(skinNumber == 0){
		skinNumber = skinNumber + 5;
	}
		skinNumber--;
		changeCharAnim.Play("ScaleCharAnim");
	ChangeCharacter();	
	}



public void ChangeCharacter(){
		thisRenderer.sprite = colorSprites[skinNumber];

	}

	void Update () {

		if(Input.GetJoystickNames().Length>0){
		if(Input.GetButtonDown("LeftBumper")&& BackButtonLevel.switchInt == 13){
		LeftButton();
		}
	
	
		if(Input.GetButtonDown("RightBumper") && BackButtonLevel.switchInt == 13){
		RightButton();
		}
		}
	

	}




}
