/*
 * Cycles the waiting text through two, three and one trailing dots, one second each, in an endless
 * 3 s loop.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class WaitingRoomText : MonoBehaviour {
	public Text txt; 

	// Use this for initialization
	void Start () {
		
	}
	
	IEnumerator ChangeText () {
		while (true) {
		txt.text = "Waiting for Players ..";
		yield return new WaitForSeconds(1f);
		txt.text = "Waiting for Players ...";
		yield return new WaitForSeconds(1f);
		txt.text = "Waiting for Players .";
		yield return new WaitForSeconds(1f);
		}
	}
	
}
