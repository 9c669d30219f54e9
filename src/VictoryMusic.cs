/*
 * Plays a victory clip on this object's AudioSource, chosen by the saved CurrentVictorySong value.
 * Values 0 to 13 pick victory01 to victory14 directly, and 14 draws one of those fourteen at
 * random on every call. Any other value leaves the source's current clip assigned and plays it.
 * StopVictorySongFunc halts playback.
 */
using UnityEngine;

/// <summary>
/// Makes Unity add an AudioSource alongside this component, so the GetComponent calls below have
/// one to find.
/// </summary>
[RequireComponent (typeof(AudioSource))]


public class VictoryMusic : MonoBehaviour {

	//victory music files
	public AudioClip victory01;
	public AudioClip victory02;
	public AudioClip victory03;
	public AudioClip victory04;
	public AudioClip victory05;
	public AudioClip victory06;
	public AudioClip victory07;
	public AudioClip victory08;
	public AudioClip victory09;
	public AudioClip victory10;
	public AudioClip victory11;
	public AudioClip victory12;
	public AudioClip victory13;
	public AudioClip victory14;

	/// <summary>
	/// Written only in the random branch; as a field, it keeps its last draw between calls.
	/// </summary>
	private int randomInt;

	public void PlayVictorySongFunc () {

		// Each check rereads the preference; since the values are distinct, at most one branch
		// assigns a clip.
		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 0) {

			GetComponent<AudioSource> ().clip = victory01;

		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 1) {

			GetComponent<AudioSource> ().clip = victory02;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 2) {

			GetComponent<AudioSource> ().clip = victory03;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 3) {

			GetComponent<AudioSource> ().clip = victory04;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 4) {

			GetComponent<AudioSource> ().clip = victory05;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 5) {

			GetComponent<AudioSource> ().clip = victory06;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 6) {

			GetComponent<AudioSource> ().clip = victory07;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 7) {

			GetComponent<AudioSource> ().clip = victory08;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 8) {

			GetComponent<AudioSource> ().clip = victory09;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 9) {

			GetComponent<AudioSource> ().clip = victory10;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 10) {

			GetComponent<AudioSource> ().clip = victory11;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 11) {

			GetComponent<AudioSource> ().clip = victory12;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 12) {

			GetComponent<AudioSource> ().clip = victory13;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 13) {

			GetComponent<AudioSource> ().clip = victory14;
		}

		if (PlayerPrefs.GetInt ("CurrentVictorySong") == 14) {

			// Int Random.Range excludes the upper bound, so this gives 0 to 13, one per clip; for
			// example, 13 selects victory14.
			randomInt = Random.Range (0, 14);

			if (randomInt == 0) {

				GetComponent<AudioSource> ().clip = victory01;

			} else if (randomInt == 1) {

				GetComponent<AudioSource> ().clip = victory02;
			} else if (randomInt == 2) {

				GetComponent<AudioSource> ().clip = victory03;
			} else if (randomInt == 3) {

				GetComponent<AudioSource> ().clip = victory04;
			} else if (randomInt == 4) {

				GetComponent<AudioSource> ().clip = victory05;
			} else if (randomInt == 5) {

				GetComponent<AudioSource> ().clip = victory06;
			} else if (randomInt == 6) {

				GetComponent<AudioSource> ().clip = victory07;
			} else if (randomInt == 7) {

				GetComponent<AudioSource> ().clip = victory08;
			} else if (randomInt == 8) {

				GetComponent<AudioSource> ().clip = victory09;
			} else if (randomInt == 9) {

				GetComponent<AudioSource> ().clip = victory10;
			} else if (randomInt == 10) {

				GetComponent<AudioSource> ().clip = victory11;
			} else if (randomInt == 11) {

				GetComponent<AudioSource> ().clip = victory12;
			} else if (randomInt == 12) {

				GetComponent<AudioSource> ().clip = victory13;
			} else if (randomInt == 13) {

				GetComponent<AudioSource> ().clip = victory14;
			}
		}

		// Play runs even if no branch matched, and then the clip already on the source starts
		// over.
		GetComponent<AudioSource> ().Play ();

	}

	/// <summary>
	/// Stops whatever the shared AudioSource is playing, whether or not it is a victory clip.
	/// </summary>
	public void StopVictorySongFunc () {

			GetComponent<AudioSource> ().Stop ();

	}
}
