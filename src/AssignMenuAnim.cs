/*
 * Plays the menu animation that matches the saved CurrentMenuSong index. Indices 0 to 12 each map
 * to one clip. Index 13 picks one of those same thirteen clips at random. Any other value plays
 * nothing. Every clip name must exist on the assigned Animation component.
 */
using UnityEngine;

public class AssignMenuAnim : MonoBehaviour {

	public Animation thisRenderer;
	/// <summary>
	/// Last random pick; written only when the saved index is 13.
	/// </summary>
	private int randomInt;

	void Awake () {
		DisplayNumber ();
	}

	/// <summary>
	/// Awake runs this once; calling it again after CurrentMenuSong changes switches the clip.
	/// </summary>
	public void DisplayNumber() {

		// Each check rereads the same key. The values are exclusive, so at most one branch runs,
		// and 13 leads to the random pick below.
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 0) {
			thisRenderer.Play ("StargazingAnim");
		}
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 1) {
			thisRenderer.Play ("BreathAnim");
		}
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 2) {
			thisRenderer.Play ("SonicBlasterAnim");
		}
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 3) {
			thisRenderer.Play ("UpriseAnim");
		}
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 4) {
			thisRenderer.Play ("HeroAnim");
		}
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 5) {
			thisRenderer.Play ("FlyinNStuffAnim");
		}
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 6) {
			thisRenderer.Play ("PoltergeistAnim");
		}
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 7) {
			thisRenderer.Play ("GoldenHazeAnim");
		}
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 8) {
			thisRenderer.Play ("EightoAnim");
		}
		
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 9) {
			thisRenderer.Play ("ThisIsFelicitasAnim");
		}
		
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 10) {
			thisRenderer.Play ("ThingsInLifeAnim");
		}
		
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 11) {
			thisRenderer.Play ("TheMazeAnim");
		}
		
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 12) {
			thisRenderer.Play ("WhoLikesToPartyAnim");
		}
		
		if (PlayerPrefs.GetInt ("CurrentMenuSong") == 13) {
			// Random.Range with int arguments excludes the upper bound, so randomInt runs 0 to 12
			// and every branch below is reachable; for example, 12 plays WhoLikesToPartyAnim.
			randomInt = Random.Range(0,13);
			if(randomInt == 0)
			{
				thisRenderer.Play ("StargazingAnim");
			}
			else if(randomInt == 1)
			{
				thisRenderer.Play ("BreathAnim");
			}
			else if(randomInt == 2)
			{
				thisRenderer.Play ("SonicBlasterAnim");
			}
			else if(randomInt == 3)
			{
				thisRenderer.Play ("UpriseAnim");
			}
			else if(randomInt == 4)
			{
				thisRenderer.Play ("HeroAnim");
			}
			else if(randomInt == 5)
			{
				thisRenderer.Play ("FlyinNStuffAnim");
			}
			else if(randomInt == 6)
			{
				thisRenderer.Play ("PoltergeistAnim");
			}
			else if(randomInt == 7)
			{
				thisRenderer.Play ("GoldenHazeAnim");
			}
			else if(randomInt == 8)
			{
				thisRenderer.Play ("EightoAnim");
			}
			else if(randomInt == 9)
			{
				thisRenderer.Play ("ThisIsFelicitasAnim");
			}
			else if(randomInt == 10)
			{
				thisRenderer.Play ("ThingsInLifeAnim");
			}
			else if(randomInt == 11)
			{
				thisRenderer.Play ("TheMazeAnim");
			}
			else if(randomInt == 12)
			{
				thisRenderer.Play ("WhoLikesToPartyAnim");
			}
		}
	}
}
