using UnityEngine;

public class AssignTrailImage : MonoBehaviour {
	public Texture[] colorSprites;
	public Renderer rend;



	void Start()
	{
		ChangeCharacter ();


	}

	/// <summary>
	/// A missing "CurrentTrail" key picks element 0. A value past the end of colorSprites throws.
	/// </summary>
	public void ChangeCharacter()
	{
		// We only change the image displayed the game object
		rend.material.mainTexture = colorSprites [PlayerPrefs.GetInt ("CurrentTrail")];
	} 

}
