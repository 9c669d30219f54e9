/*
 * At Start, fills this Text with the saved completion percentage of whichever level's static flag
 * is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level1NewPercentage : MonoBehaviour
{
	private void Start()
	{
		this.txt = base.gameObject.GetComponent<Text>();
		// These are separate ifs, not else-ifs, so if several flags are true the last matching
		// block wins. If none is true, the text keeps whatever it had in the scene.
		if (Level1Script.Level1Bool)
		{
			// Prepending string.Empty turns the int into text, so a stored 57 shows as "57%" and
			// an unset key shows "0%".
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level1Percentage") + "%";
		}
		if (Level2Script.Level2Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level2Percentage") + "%";
		}
		if (Level3Script.Level3Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level3Percentage") + "%";
		}
		if (Level4Script.Level4Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level4Percentage") + "%";
		}
		if (Level5Script.Level5Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level5Percentage") + "%";
		}
		if (Level6Script.Level6Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level6Percentage") + "%";
		}
		if (Level11Script.Level11Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level11Percentage") + "%";
		}
		if (Level12Script.Level12Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level12Percentage") + "%";
		}
		if (Level13Script.Level13Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level13Percentage") + "%";
		}
		if (Level14Script.Level14Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level14Percentage") + "%";
		}
		if (Level16Script.Level16Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level16Percentage") + "%";
		}
		if (Level17Script.Level17Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level17Percentage") + "%";
		}
		if (Level19Script.Level19Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level19Percentage") + "%";
		}
		if (Level20Script.Level20Bool)
		{
			this.txt.text = string.Empty + PlayerPrefs.GetInt("Level20Percentage") + "%";
		}
		// This check runs last and overrides any level flag. GetSceneByName returns an invalid
		// scene when no scene by that name is loaded, so isLoaded is then false.
		if (SceneManager.GetSceneByName("PlayerLevel").isLoaded)
		{
			this.txt.text = string.Format("{0}%", DownloadedLevelProgressBarScript.percentComplete);
		}
	}

	private Text txt;
}
