/*
 * Ranks the room's players by their Photon score, shown as deaths, with the fewest first. It
 * writes up to the top three into the place labels.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq; 
using UnityEngine.UI; 


public class MultiplayerScoreResults : MonoBehaviour {
	
	List<int> playerScores;
	List<string> playerNames;
	List<KeyValuePair<string,int>> playerScoreList;

	SortedDictionary <string,int> sortedPlayerScores; 
	public Text firstPlaceText;
	public Text secondPlaceText;
	public Text thirdPlaceText; 

	public void sortScores()
	{
		
		// The lists are built fresh on each call, so repeated calls don't pile up entries from
		// earlier calls.
		playerScores = new List<int>();
		playerNames = new List<string>();
		playerScoreList = new List<KeyValuePair<string,int>> ();
		
		foreach (PhotonPlayer player in PhotonNetwork.playerList) { 
			// A list, so players who share a name are each ranked.
			playerScoreList.Add(new KeyValuePair<string,int>(player.name, player.GetScore())); 
		}
		
		
		// Ascending, so fewest deaths rank first; ties go in alphabetical name order.
		var sortedPlayerScores = from pair in playerScoreList
			orderby pair.Value 
				ascending, pair.Key select pair; 
		
		foreach (KeyValuePair<string,int> pair in sortedPlayerScores) {
			playerNames.Add (pair.Key); 
			playerScores.Add (pair.Value);
		}

		// The count checks guard against an empty result. With fewer than three players, the
		// unused place labels keep whatever text they had.
		if (playerNames.Count > 0 && playerNames [0] != null) {
			firstPlaceText.text = "\n" + playerNames [0] + "\n Deaths: " + playerScores [0];
		}
		if (playerNames.Count > 1 && playerNames [1] != null) {
			secondPlaceText.text = "\n" + playerNames [1] + "\n Deaths: " + playerScores [1];
		}
		if (playerNames.Count > 2 && playerNames [2] != null) {
			thirdPlaceText.text = "\n" + playerNames [2] + "\n Deaths: " + playerScores [2];
		}
		
	}



}
