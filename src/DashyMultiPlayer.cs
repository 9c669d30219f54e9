/*
 * Networked wrapper for a player. On the owning client, Awake switches on the local player script,
 * camera and canvas. OnPhotonSerializeView then streams position and velocity out. On other
 * clients it reads them, and SyncedMovement moves the object from the received position toward a
 * point projected ahead. The RPC newPlayerFinished raises the shared finish counter.
 */
using UnityEngine;
using ExitGames.Client.Photon;

public class DashyMultiPlayer : Photon.MonoBehaviour {

	public GameObject myCamera;
	public GameObject myCanvas; 
	public Controller2D myController;
	public DashPlayer myPlayer;
	Vector2 pos = new Vector2 (); 

	Vector2 syncStartPosition = Vector2.zero; 
	Vector2 syncEndPosition = Vector2.zero; 
	float lastSynchronizationTime;
	float syncDelay;
	float syncTime;

	void Awake()
	{
		if (photonView.isMine) {
			myPlayer.enabled = true; 
			myCamera.SetActive(true); 
			myCanvas.SetActive(true);  
		}

	}

	void SyncedMovement(){

		syncTime += Time.deltaTime; 
		// Lerp clamps its fraction to 0..1, so once syncTime passes syncDelay the object rests at
		// the end position.
		GetComponent<Controller2D> ().transform.position = Vector2.Lerp (syncStartPosition, syncEndPosition, syncTime / syncDelay);
	}


	/// <summary>
	/// Reads must follow the write order exactly: position first, then velocity.
	/// </summary>
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info){
		Vector3 velocity = Vector3.zero; 
		if (stream.isWriting) {
			stream.SendNext (this.GetComponent<Controller2D>().transform.position);
			stream.SendNext(DashPlayer.velocity); 
			return;
		}else {
			// ReceiveNext returns an object, so it is unboxed as the Vector3 that was sent before
			// being narrowed to 2D.
			pos = (Vector2) (Vector3)stream.ReceiveNext ();
			velocity = (Vector3)stream.ReceiveNext ();

			Vector2 syncVelocity = new Vector2(velocity.x, velocity.y); 
			Vector2 syncPosition = new Vector2(pos.x, pos.y); 

			syncTime = 0f;
			// syncDelay is the gap between the last two packets. It is also how far ahead the
			// target is projected: pos (10,2), velocity (5,0) and a 0.1 s gap give an end of
			// (10.5,2).
			syncDelay = Time.time - lastSynchronizationTime;
			lastSynchronizationTime = Time.time;

			syncStartPosition = syncPosition;
			syncEndPosition = pos + syncVelocity * syncDelay; 
		}

	}

	[PunRPC]
	public void newPlayerFinished() {
		DashPlayer.playersFinished ++;
		return; 
	}

	[PunRPC]
	public void changePlayerSkin(int skinNum) {
		return; 
	}

}
