using UnityEngine;
using UnityEngine.UI;

public class TranslateYes : MonoBehaviour {
    /// <summary>
    /// This script never writes to this label, so the label keeps its scene text.
    /// </summary>
    public Text txt;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
