/*
 * Drives a controller-operated menu. The A button steps a page index through twelve panels,
 * showing the new panel and hiding the one before it. The B button saves every changed
 * customization choice to PlayerPrefs, then replaces this menu with a freshly loaded
 * "customizeall" prefab. switchInt is static, so all instances share it and it outlives this
 * object; Start resets it to 0 only when a controller is present. SwitchFunc also calls PlusButton
 * on reaching index 8 and again on wrapping to 0, which toggles two pairs of objects.
 */
using UnityEngine;
using UnityEngine.UI;
using uCPf;

public class BackButtonExtras : MonoBehaviour {
public GameObject A;
public GameObject B;


	/// <summary>
	/// Index of the panel currently shown, from 0 to 11. It is static, so every instance reads and
	/// writes the same value.
	/// </summary>
	public static int switchInt;
	public GameObject object00;
	public GameObject object01;
	public GameObject object02;
	public GameObject object03;
	public GameObject object04;
	public GameObject object05;
	public GameObject object06;
	public GameObject object07;
	public GameObject object08;
	public GameObject object09;
	public GameObject object10;
	public GameObject object11;

public void SwitchFunc(){
// Advances the index and wraps after 11: 11 becomes 0, and any lower value goes up by one. Each
// branch below shows the panel for the new index and hides only the panel for the previous index.
if(switchInt<11){switchInt++;}else{switchInt = 0;}



	if(switchInt == 0){
		// PlusButton is flipped on entering panel 0 and on entering panel 8. Starting from
		// plusBool false, the HOVER objects come on at 8 and go off again on the wrap to 0.
		PlusButton();
		object00.SetActive(true);
		object11.SetActive(false);

	}
	if(switchInt == 1){
		object01.SetActive(true);
		object00.SetActive(false);

	}
	if(switchInt == 2){
		object02.SetActive(true);
		object01.SetActive(false);

	}
	if(switchInt == 3){
		object03.SetActive(true);
		object02.SetActive(false);

	}
	if(switchInt == 4){
		object04.SetActive(true);
		object03.SetActive(false);

	}
	if(switchInt == 5){
		object05.SetActive(true);
		object04.SetActive(false);

	}
	if(switchInt == 6){
		object06.SetActive(true);
		object05.SetActive(false);

	}
	if(switchInt == 7){
		object07.SetActive(true);
		object06.SetActive(false);

	}
	if(switchInt == 8){
		PlusButton();
		object08.SetActive(true);
		object07.SetActive(false);

	}
	if(switchInt == 9){
		object09.SetActive(true);
		object08.SetActive(false);

	}
	if(switchInt == 10){
		object10.SetActive(true);
		object09.SetActive(false);

	}
		if(switchInt == 11){
		object11.SetActive(true);
		object10.SetActive(false);
	}


}


void Update(){

		// Controller buttons are read only while at least one joystick name is reported; otherwise
		// this method does nothing.
		if(Input.GetJoystickNames().Length>0){
		if(Input.GetButtonDown("BButton")){
			BackButton();
		}
		
		if(Input.GetButtonDown("AButton")){
			SwitchFunc();
		}


		}
	

	}

void Start(){
	if(Input.GetJoystickNames().Length>0){
	// The index is reset, and object00, A and B are shown, only when a controller is connected at
	// start.
	switchInt = 0;
		object00.SetActive(true);
		A.SetActive(true);
		B.SetActive(true);

	}
}

public GameObject GOgameObject;
public Animation GOanim;

public GameObject GO2gameObject;
public Animation GO2anim;

public GameObject HOVERgameObject;
public Animation HOVERanim;

public GameObject HOVER2gameObject;
public Animation HOVER2anim;

	/// <summary>
	/// False while the GO pair is showing and true while the HOVER pair is showing; each PlusButton
	/// call flips it.
	/// </summary>
	bool plusBool;
	public void PlusButton(){
	// The first call shows and plays both HOVER objects and hides both GO objects. The next call
	// reverses that and plays the GO animations.
	if(!plusBool){
	HOVERgameObject.SetActive(true);
	HOVERanim.Play();
	
	HOVER2gameObject.SetActive(true);
	HOVER2anim.Play();
	
	GOgameObject.SetActive(false);
	GO2gameObject.SetActive(false);
	plusBool = true;
	}else{
	GOgameObject.SetActive(true);
	GOanim.Play();

	GO2gameObject.SetActive(true);
	GO2anim.Play();
	
	HOVERgameObject.SetActive(false);
	HOVER2gameObject.SetActive(false);
	plusBool = false;
	
	}

	}


	public GameObject MAINCANVASgameObject;
	public GameObject mainMusicGO;
	public GameObject mainMusicGOAnim;

	public void BackButton(){

		// Each block saves a category's selection only if its changedSomething flag is set,
		// writing that class's static skinNumber under its own PlayerPrefs key.
		if(CustomizePlaySounds.changedSomething){
		PlayerPrefs.SetInt("CurrentPlaySound", CustomizePlaySounds.skinNumber);
		}	

		if(CustomizeHoverboardAnimation.changedSomething){
		PlayerPrefs.SetInt("CurrentHoverboardAnimation", CustomizeHoverboardAnimation.skinNumber);
		}	
		if(CustomizePracticeSong.changedSomething){
		PlayerPrefs.SetInt("CurrentPracticeSong", CustomizePracticeSong.skinNumber);
		}	
		
		
		if(CustomizeMenuSong.changedSomething){
		PlayerPrefs.SetInt("CurrentMenuSong", CustomizeMenuSong.skinNumber);

		// A changed menu song also refreshes the scene's music: the objects tagged MainMusic and
		// Dangerous are looked up, their DisplayNumber is called, and the audio is restarted.
		mainMusicGO = GameObject.FindGameObjectWithTag("MainMusic");
		mainMusicGO.GetComponent<AssignMenuSong>().DisplayNumber();
		mainMusicGO.GetComponent<AudioSource>().Play();
		
		mainMusicGOAnim = GameObject.FindGameObjectWithTag("Dangerous");
		mainMusicGOAnim.GetComponent<AssignMenuAnim>().DisplayNumber();


		}	

		if(CustomizeDeathSound.changedSomething){
		PlayerPrefs.SetInt("CurrentDeathSound", CustomizeDeathSound.skinNumber);
		}	


		if(CustomizeTrail.changedSomething){
		PlayerPrefs.SetInt("CurrentTrail", CustomizeTrail.skinNumber);
		}


		if(CustomizeTrailColor.changedSomething){
		PlayerPrefs.SetInt("CurrentTrailColor", CustomizeTrailColor.skinNumber);
		}

		if(CustomizePowerUpColor.changedSomething){
		PlayerPrefs.SetInt("CurrentPowerUpColor", CustomizePowerUpColor.skinNumber);
		}
		if(CustomizePowerUpImage.changedSomething){
		PlayerPrefs.SetInt("CurrentPowerUpImage", CustomizePowerUpImage.skinNumber);
		}




		if(CustomizeVictorySong.changedSomething){
		PlayerPrefs.SetInt("CurrentVictorySong", CustomizeVictorySong.skinNumber);
		}

		if(CustomizeSceneAnim.changedSomething){
		PlayerPrefs.SetInt("CurrentSceneAnim", CustomizeSceneAnim.skinNumber);
		}


		if(CustomizeTrophySound.changedSomething){
		PlayerPrefs.SetInt("CurrentTrophySound", CustomizeTrophySound.skinNumber);
		}


		// Destroy takes effect at the end of the frame, so the prefab loading below still runs in
		// this call.
		Destroy(gameObject);
// Both branches instantiate the same prefab at the same position with this object's rotation. A
// stored orientation of 0 also forces portrait screen orientation.
if(PlayerPrefs.GetInt("orientation") == 0){
GameObject clone = Resources.Load("customizeall") as GameObject;
Instantiate(clone, new Vector3(0, 1.1f, -3.9f), transform.rotation);
Screen.orientation = ScreenOrientation.Portrait;

}
else{
GameObject clone = Resources.Load("customizeall") as GameObject;
Instantiate(clone, new Vector3(0, 1.1f, -3.9f), transform.rotation);
}
	

	}
}
