/*
 * Lets the player cycle a background image choice from 0 to 9 with the bumpers, only while
 * BackButtonLevel.switchInt is 8. Awake loads the choice into static skinNumber and clears
 * changedSomething. Each press sets changedSomething and has NUMBERgameObject's
 * BackgroundImageNumber redraw.
 */
using UnityEngine;
using UnityEngine.UI;
using uCPf;



public class CustomizeBackgroundImage : MonoBehaviour {
	public static int skinNumber = 0;
	public GameObject NUMBERgameObject;
	
	public Animation changeCharAnim;

	public static bool changedSomething;
	
	void Awake(){
		changedSomething = false;
		skinNumber = PlayerPrefs.GetInt("CurrentBackgroundImage");
	}

	public void RightButton(){
		changedSomething = true;
		if(skinNumber == 9){
			// Wraps forward: 9 - 10 = -1, and the increment below gives 0.
			skinNumber = skinNumber - 10;
		}
		skinNumber++;
		changeCharAnim.Play("ScaleCharAnim");
	NUMBERgameObject.GetComponent<BackgroundImageNumber>().DisplayNumber();

	}

public void LeftButton(){
		changedSomething = true;
	if(skinNumber == 0){
		// Wraps backward: 0 + 10 = 10, and the decrement below gives 9.
		skinNumber = skinNumber + 10;
	}
		skinNumber--;
		changeCharAnim.Play("ScaleCharAnim");
	NUMBERgameObject.GetComponent<BackgroundImageNumber>().DisplayNumber();	
	}


	void Update () {
		if(Input.GetJoystickNames().Length>0){
		if(Input.GetButtonDown("LeftBumper")&& BackButtonLevel.switchInt == 8){
		LeftButton();
		}
	
	
		if(Input.GetButtonDown("RightBumper") && BackButtonLevel.switchInt == 8){
		RightButton();
		}
		}
	

	}




}
