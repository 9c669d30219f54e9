/*
 * Hides its own GameObject as soon as it starts.
 */
using UnityEngine;

public class AchievementsButton : MonoBehaviour {

	void Start () {
		this.gameObject.SetActive (false);
	}

	public void OpenAchievements()
	{
		
	}
}
