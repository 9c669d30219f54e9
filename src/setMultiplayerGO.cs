/*
 * Component with empty Start and Update methods; it does no work.
 */
using UnityEngine;

public class setMultiplayerGO : MonoBehaviour {
	void Start () {
	
	}

	void Update () {
		
	}
}
