using UnityEngine;

public class AnimationPlay : MonoBehaviour {


	public GameObject other;  
	// Update is called once per frame
	void Update () {
	
		// Looked up and told to play on every frame while this component is enabled.
		other.GetComponent<Animation> ().Play (); 

	}
}
