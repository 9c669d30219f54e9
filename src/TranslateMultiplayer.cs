using UnityEngine;
using UnityEngine.UI;

public class TranslateMultiplayer : MonoBehaviour {

	/// <summary>
	/// Label assigned in the Inspector. Neither Start nor Update changes it.
	/// </summary>
	public Text txt;

	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
