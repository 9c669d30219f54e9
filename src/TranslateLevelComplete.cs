/*
 * Sets the end-of-level banner on a UI Text. It uses a fixed "level complete" phrase unless the
 * "PlayerLevel" scene is loaded. In that case it builds a phrase around the name of the downloaded
 * level being played. The language comes from the PlayerPrefs integer "English" in both paths.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TranslateLevelComplete : MonoBehaviour {

	public Text txt;

	// Use this for initialization
	void Start () {

		// SceneManager.GetSceneByName gives an invalid scene whose isLoaded is false when no
		// loaded scene has that name. In that case the fixed-text branch is taken.
		var inMultiplayer = SceneManager.GetSceneByName("PlayerLevel").isLoaded;

		if (inMultiplayer == false) {

			if (PlayerPrefs.GetInt ("English") == 0) {

				txt.text = "Level Complete!";

			} else if (PlayerPrefs.GetInt ("English") == 1) {

				txt.text = "Completa el Nivel!";

			} else if (PlayerPrefs.GetInt ("English") == 2) {

				txt.text = "Niveau Accomplis!";

			} else if (PlayerPrefs.GetInt ("English") == 3) {

				txt.text = "Completa il Livello!";

			} else if (PlayerPrefs.GetInt ("English") == 4) {

				txt.text = "Nível Completado!";

			} else if (PlayerPrefs.GetInt ("English") == 5) {

				txt.text = "Niveli i Përfunduar";

			} else if (PlayerPrefs.GetInt ("English") == 6) {

				txt.text = "Nivel Completado";

			} else if (PlayerPrefs.GetInt ("English") == 7) {

				txt.text = "уровень пройден";

			} else if (PlayerPrefs.GetInt ("English") == 8) {

				txt.text = "클리어";

			} else if (PlayerPrefs.GetInt ("English") == 9) {

				txt.text = "关卡完成";

			}

		} else {

				// Picks the other-user download when LevelManager's flag is set, and otherwise
				// picks the active download. Both are read through
				// ManagerBehaviour<LevelManager>.Instance.
				var downloadedEntry = ManagerBehaviour<LevelManager>.Instance.GetPlayingOtherUserLevelFlag() ? ManagerBehaviour<LevelManager>.Instance.GetActiveOtherDownloadedLevelData() : ManagerBehaviour<LevelManager>.Instance.GetActiveDownloadedLevelData();

				// NewSerializer decides which format LevelData is parsed as. Exactly one of
				// levelData and serverLevelData is deserialized; the other is set to null.
				var levelData = !downloadedEntry.NewSerializer ? ConversionUtility.DeserializeFromString<LevelData>(downloadedEntry.LevelData) : null;
				var serverLevelData = !downloadedEntry.NewSerializer ? null : ConversionUtility.NewDeserializeFromString<ServerLevelData>(downloadedEntry.LevelData);

				// The name comes from whichever object was built: GetName() for the older format
				// and the Name field for the newer one.
				string levelName = levelData != null ? levelData.GetName() : serverLevelData.Name;

			// Word order differs by language. For a level named "Castle", index 0 gives "Castle
			// Complete!", while index 1 gives "Completa el Castle!".
			if (PlayerPrefs.GetInt ("English") == 0) {

				txt.text = string.Format("{0} Complete!",levelName);

			} else if (PlayerPrefs.GetInt ("English") == 1) {

				txt.text = string.Format("Completa el {0}!",levelName);

			} else if (PlayerPrefs.GetInt ("English") == 2) {

				txt.text = string.Format("{0} Accomplis!",levelName);

			} else if (PlayerPrefs.GetInt ("English") == 3) {

				txt.text = string.Format("Completa il {0}!",levelName);

			} else if (PlayerPrefs.GetInt ("English") == 4) {

				txt.text = string.Format("{0} Completado!",levelName);

			} else if (PlayerPrefs.GetInt ("English") == 5) {

				txt.text = string.Format("{0} i Përfunduar",levelName);

			} else if (PlayerPrefs.GetInt ("English") == 6) {

				txt.text = string.Format("{0} Completado",levelName);

			} else if (PlayerPrefs.GetInt ("English") == 7) {

				txt.text = string.Format("{0} полный",levelName);

			} else if (PlayerPrefs.GetInt ("English") == 8) {

				txt.text = string.Format("{0} 완전한",levelName);

			} else if (PlayerPrefs.GetInt ("English") == 9) {

				txt.text = string.Format("{0} 完成",levelName);

			}

		}

	}
}
