using UnityEngine;

/// <summary>
/// AR plane of the options menu. OptionsScript enables the plane and calls PlayAR when AR is
/// switched on, and calls StopAR before disabling it. There is no AR camera here, so the plane
/// only keeps whether AR is running.
/// </summary>
public class ARScript : MonoBehaviour {

	public bool playingAR;

	public void PlayAR () {
		playingAR = true;
	}

	public void StopAR () {
		playingAR = false;
	}
}
