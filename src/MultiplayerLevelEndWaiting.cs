/*
 * Each frame, compares the finish counter with the number of players in the room. It shows the
 * waiting text until they match, then hides it and fills in the score results.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class MultiplayerLevelEndWaiting : MonoBehaviour {


	public Text waitingForPlayersText; 

	// Use this for initialization
	void Start () {

		StartCoroutine ("waitingForEnd"); 
	}
	
	IEnumerator waitingForEnd(){
		while (true) {

			// While the counts stay equal, sortScores runs again on every frame, not just once,
			// because the loop never exits.
			if (DashPlayer.playersFinished == PhotonNetwork.playerList.Length){
				waitingForPlayersText.enabled = false; 
				gameObject.GetComponent<MultiplayerScoreResults>().sortScores (); 
			}
			else 
				waitingForPlayersText.enabled = true; 
			yield return null; 
		
		}

	}


}
