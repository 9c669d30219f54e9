using UnityEngine;
using UnityEngine.UI;

public class TranslateLevelName : MonoBehaviour {

	/// <summary>
	/// Label assigned in the Inspector. Start sets no text here.
	/// </summary>
	public Text txt;

	// Use this for initialization
	void Start () {
		

		
	}
}
