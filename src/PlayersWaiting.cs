/*
 * Half a second after Start, lists the room's players on a label, one per line, for one to four
 * players.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class PlayersWaiting : MonoBehaviour {
	
	public Text txt; 
	
	// Use this for initialization
	void Start () {
		StartCoroutine(UpdatePlayers());
		
	}
	
	IEnumerator UpdatePlayers () {
		
		// The list is read only once, after the 0.5 s wait, so players who join later are not
		// shown.
		yield return new WaitForSeconds(0.5f);
		
		// With zero or more than four players no branch matches, and the text stays unchanged.
		if (PhotonNetwork.playerList.Length == 1) {
			txt.text = "Player 1:  " + PhotonNetwork.playerList[0] + "\n" + "";
		}
		else if (PhotonNetwork.playerList.Length == 2) {
			txt.text = "Player 1:  " + PhotonNetwork.playerList[0] + "\n" + "Player 2:  " + PhotonNetwork.playerList[1] + "\n" + "";
		}
		else if (PhotonNetwork.playerList.Length == 3) {
			txt.text = "Player 1:  " + PhotonNetwork.playerList[0] + "\n" + "Player 2:  " + PhotonNetwork.playerList[1] + "\n" + "Player 3:  " + PhotonNetwork.playerList[2] + "\n" + "";
		}
		else if (PhotonNetwork.playerList.Length == 4) {
			txt.text = "Player 1:  " + PhotonNetwork.playerList[0] + "\n" + "Player 2:  " + PhotonNetwork.playerList[1] + "\n" + "Player 3:  " + PhotonNetwork.playerList[2] + "\n" + "Player 4:  " + PhotonNetwork.playerList[3]; 
		}


	}

}
