using UnityEngine;

/// <summary>
/// Holds the pause flag of a running level. While it is true DashPlayer ignores presses; the pause
/// menu clears it again on every way out (unpause, replay, practice, main menu).
/// </summary>
public class EndLevelScript : MonoBehaviour
{
	public static bool pauseBool = false;

	/// <summary>
	/// The pause button of the level's main canvas: opens the pause menu and freezes time and audio,
	/// which PauseDashScript restores on the way out.
	/// </summary>
	public void PauseButton()
	{
		GameObject prefab = Resources.Load<GameObject>("pausecanvas");
		Instantiate(prefab, new Vector3(0, 1.1f, -3.9f), transform.rotation);
		pauseBool = true;
		Time.timeScale = 0;
		AudioListener.pause = true;
	}
}
