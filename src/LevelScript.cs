using UnityEngine;
using UnityEngine.UI;
using uCPf.PhoneVideo.UI;

public class LevelScript : MonoBehaviour {
	/// <summary>
	/// Starts at 0 and Start adds at most one.
	/// </summary>
	private int counter;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("Level1Stars") == 1) {
			counter++;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
