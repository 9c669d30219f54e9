/*
 * Lets the player cycle a background colour choice from 0 to 11 with the bumpers, only while
 * BackButtonLevel.switchInt is 9. Awake loads the choice into static skinNumber and clears
 * changedSomething. Each press sets changedSomething and has NUMBERgameObject's
 * BackgroundColorNumber redraw.
 */
using UnityEngine;
using UnityEngine.UI;
using uCPf;



public class CustomizeBackgroundColor : MonoBehaviour {
	public static int skinNumber = 0;
	public GameObject NUMBERgameObject;
	
	public Animation changeCharAnim;

	public static bool changedSomething;
	
	void Awake(){
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt("CurrentBackgroundColor");
	}

	public void RightButton(){
		changedSomething = true;
		if(skinNumber == 11){
			// Wraps forward: 11 - 12 = -1, and the increment below gives 0.
			skinNumber = skinNumber - 12;
		}
		skinNumber++;
		changeCharAnim.Play("ScaleCharAnim");
	NUMBERgameObject.GetComponent<BackgroundColorNumber>().DisplayNumber();

	}

public void LeftButton(){
		changedSomething = true;
	if(skinNumber == 0){
		// Wraps backward: 0 + 12 = 12, and the decrement below gives 11.
		skinNumber = skinNumber + 12;
	}
		skinNumber--;
		changeCharAnim.Play("ScaleCharAnim");
	NUMBERgameObject.GetComponent<BackgroundColorNumber>().DisplayNumber();	
	}


	void Update () {
		if(Input.GetJoystickNames().Length>0){
		if(Input.GetButtonDown("LeftBumper")&& BackButtonLevel.switchInt == 9){
		LeftButton();
		}
	
	
		if(Input.GetButtonDown("RightBumper") && BackButtonLevel.switchInt == 9){
		RightButton();
		}
		}
	

	}




}
