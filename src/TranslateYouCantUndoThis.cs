using UnityEngine;
using UnityEngine.UI;

public class TranslateYouCantUndoThis : MonoBehaviour {
    /// <summary>
    /// Start is empty, so this label keeps its scene text.
    /// </summary>
    public Text txt;
	// Use this for initialization
	void Start ()
    {
		
	}
}
