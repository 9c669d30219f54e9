/*
 * Drives the Photon connection flow. Awake connects using the version string, and joinALobby joins
 * the lobby and turns on multiplayer mode. Once the lobby is joined, the client joins or creates
 * one room, and joining it loads the waiting room scene. checkWifi goes up when a connection
 * attempt fails and back down once a lobby is joined.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ExitGames.Client.Photon;
using UnityStandardAssets.CrossPlatformInput; 

public class DashyNetworkManager : Photon.MonoBehaviour {

    const string VERSION = "Multi-Alpha";
	public GameObject singlePlayerObject;
	public string playerPrefabName = "DashMultiPlayer"; 
	private string roomName = "Dashy"; 
	public static bool checkWifi = false; 

	void Awake()
	{
		PhotonNetwork.ConnectUsingSettings (VERSION);
	}

	public void ConnectMeToPhoton()
	{
	}

	void OnConnectedToPhoton()
	{
		Debug.Log ("Connected To Photon" ); 
	}

	public void joinALobby()
	{
		PhotonNetwork.JoinLobby ();
        Multiplayer.setMultiplayer(); 
	}

	void OnJoinedLobby()
	{
		Debug.Log ("Lobby Joined"); 
		checkWifi = false; 
		RoomOptions roomOptions = new RoomOptions () { IsVisible = true, MaxPlayers = 8 };
		// All clients use the same room name, so they all end up in one visible room of up to 8
		// players.
		PhotonNetwork.JoinOrCreateRoom(roomName, roomOptions, TypedLobby.Default);

	}

	void OnJoinedRoom()
	{
		Debug.Log ("Room Joined"); 

		MultiplayerLevelLoader.waitingRoom(); 

	}


	void OnFailedToConnectToPhoton(DisconnectCause cause)
    { 
		checkWifi = true; //connection is lost
    }

}
