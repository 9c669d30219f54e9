using UnityEngine;

/// <summary>
/// Practice flag of the older player. ChangingBackground and ChangingGradient still read it, while
/// the practice music and the end summary read DashPlayer.inPractice.
/// </summary>
public class TSPlayer : MonoBehaviour
{
	public static bool inPractice = false;
}
