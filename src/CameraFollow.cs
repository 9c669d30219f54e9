/*
 * Moves this object sideways each frame at DashPlayer's horizontal velocity.
 */
using UnityEngine;
public class CameraFollow : MonoBehaviour {
	void Update ()
	{
		transform.Translate(new Vector3(DashPlayer.velocity.x, 0, 0)*Time.deltaTime);
	}
	
}
