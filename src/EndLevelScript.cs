using UnityEngine;

/// <summary>
/// Holds the pause flag of a running level. While it is true DashPlayer ignores presses; the pause
/// menu clears it again on every way out (unpause, replay, practice, main menu).
/// </summary>
public class EndLevelScript : MonoBehaviour
{
	public static bool pauseBool = false;
}
