/*
 * Runs when its object wakes and prepares saved settings for the session. It clears per-session
 * flags and fills in defaults the first time marker keys are missing. It then migrates the stored
 * unlock count, sets frame pacing and screen orientation, and copies the saved customization
 * choices into the static skinNumber fields of the Customize classes. Code reading those fields
 * sees the saved values only after this Awake has run.
 */
using UnityEngine;

public class InitOptions : MonoBehaviour {
	void Awake () {
		
		
		// Writes any pending prefs to disk before the changes below; nothing after this point
		// calls Save itself.
		PlayerPrefs.Save ();

		
		// AR mode is switched off at every launch, whatever it was left at.
		if (PlayerPrefs.GetInt ("AR") > 0) {
			PlayerPrefs.SetInt ("AR", 0);
		}

		
		PlayerPrefs.SetInt ("AccountState", 0);

		if (!PlayerPrefs.HasKey ("English")) {
		PlayerPrefs.SetInt ("English", 0);	
		}

		Application.targetFrameRate = 60;
		QualitySettings.vSyncCount = 1;

		// GetInt returns 0 for a missing key, so each marker-guarded block runs once per fresh or
		// fully reset prefs store and then sets its marker to 1.
		if (PlayerPrefs.GetInt ("FirstTimer2") == 0) {
			PlayerPrefs.SetInt ("AccountState", 0);
			PlayerPrefs.SetInt ("CurrentPracticeSong", 1);
			PlayerPrefs.SetInt ("CurrentSceneAnim", 3);
			PlayerPrefs.SetInt ("CurrentVictorySong", 0);
			PlayerPrefs.SetInt ("showprogressbar", 1);
			PlayerPrefs.SetInt ("CurrentPowerUpColor", 21);
			PlayerPrefs.SetInt ("CurrentTrailColor", 21);	
			PlayerPrefs.SetInt ("CurrentMenuSong", 1);
			PlayerPrefs.SetInt ("CurrentFloorImage", 3);
			PlayerPrefs.SetInt ("CurrentBackgroundColor", 0);
			PlayerPrefs.SetInt ("FirstTimer2", 1);
		}

		if (PlayerPrefs.GetInt ("FirstTimer") == 0) {
			PlayerPrefs.SetInt ("orientation", 1);
            PlayerPrefs.SetInt("CurrentBatterySpeed", 2);
			PlayerPrefs.SetInt ("FirstTimer", 1);
		}

		// Worked count: on a fresh store this sets 24 and marks both update steps done, then
		// Unlock26 adds 1, giving 25. After ReallySureYES leaves 4 with no markers, the steps add
		// 14, 6 and 1, which also gives 25.
		if (PlayerPrefs.GetInt("CharactersUnlocked") == 0)
		{
            PlayerPrefs.SetInt("CharactersUnlocked", 24);
			PlayerPrefs.SetInt ("NewUpdateStuff", 1);	
			PlayerPrefs.SetInt ("NewUpdateStuff2", 1);
		}
			
		if (PlayerPrefs.GetInt ("NewUpdateStuff") == 0) {
			PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked")+14);	
			PlayerPrefs.SetInt ("NewUpdateStuff", 1);
		}
		if (PlayerPrefs.GetInt ("NewUpdateStuff2") == 0) {
			PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked")+6);
			PlayerPrefs.SetInt ("NewUpdateStuff2", 1);
		}

		if (PlayerPrefs.GetInt ("Unlock26") == 0) {
			PlayerPrefs.SetInt ("Unlock26", 1);
			PlayerPrefs.SetInt ("CharactersUnlocked", PlayerPrefs.GetInt ("CharactersUnlocked")+1);	
		}

		PlayerPrefs.SetInt ("NewUpdateStuff3", 1);
		PlayerPrefs.SetInt ("CanMergeLevelData", 1);
		if (PlayerPrefs.GetInt ("NewUpdateStuff3") == 0) {
			PlayerPrefs.DeleteKey ("ServerLevelData");
			PlayerPrefs.SetInt ("CanMergeLevelData", 0);
			PlayerPrefs.SetInt ("NewUpdateStuff3", 1);
		}

		// A stored 0 picks portrait for this launch only, because the next block rewrites the key
		// to 1.
		if (PlayerPrefs.GetInt ("orientation") == 0) {
			Screen.orientation = ScreenOrientation.Portrait;
		} else {
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}

		if (PlayerPrefs.GetInt ("orientation") == 0) {
			PlayerPrefs.SetInt ("orientation", 1);
		} 

		CustomizeButtonsFlags.skinNumber = PlayerPrefs.GetInt ("CurrentFlag");
		CustomizeButtonsPets.skinNumber = PlayerPrefs.GetInt ("CurrentPet");
		CustomizeButtons.skinNumber = PlayerPrefs.GetInt ("CurrentCharacter");
		CustomizeButtonsJetpack.skinNumber = PlayerPrefs.GetInt ("CurrentJetpack");
		CustomizeButtonsBoard.skinNumber = PlayerPrefs.GetInt ("CurrentBoard");
		CustomizeOutlineColor.skinNumber = PlayerPrefs.GetInt ("CurrentOutlineColor");
	}
}
