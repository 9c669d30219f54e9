/*
 * Static scene switching for multiplayer. waitingRoom loads the waiting room by name.
 * LoadRandomLevel maps an index from 0 to 12 to a level method. Each level method sets the timer
 * flag, clears practice mode, raises that level's own flag, and then loads a fixed build index.
 * Static fields survive a scene load, so these flags are already set when the new scene's scripts
 * start.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 


public class MultiplayerLevelLoader : MonoBehaviour {

	public static void waitingRoom()
	{
		SceneManager.LoadScene ("MultiplayerWaitingRoom"); 
	}


	/// <summary>
	/// Any value outside 0 to 12 matches no branch, and nothing is loaded. For example, 7 calls
	/// Level12, which loads build index 14.
	/// </summary>
	public static void LoadRandomLevel(int levelSelected){

		if (levelSelected == 0) {
			Level1 ();
		}
		if (levelSelected == 1) {
			Level2 ();
		}
		if (levelSelected == 2) {
			Level3 ();
		}
		if (levelSelected == 3) {
			Level4 ();
		}
		if (levelSelected == 4) {
			Level5 ();
		}
		if (levelSelected == 5) {
			Level6 ();
		}
		if (levelSelected == 6) {
			Level11 ();
		}
		if (levelSelected == 7) {
			Level12 ();
		}
		if (levelSelected == 8) {
			Level13 ();
		}
		if (levelSelected == 9) {
			Level14 ();
		}
		if (levelSelected == 10) {
			Level16 ();
		}
		if (levelSelected == 11) {
			Level17 ();
		}
		// Index 12 goes to Level19, which loads build index 21.
		if (levelSelected == 12) {
			Level19 ();
		}


	}

	/// <summary>
	/// Each level number N loads build index N + 2: Level1 loads 3, Level11 loads 13 and Level19
	/// loads 21.
	/// </summary>
	public static void Level1()
	{
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false; 
		Level1Script.Level1Bool = true; 
		SceneManager.LoadScene (3);
	}
	public static void Level2()
	{
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false; 
		Level2Script.Level2Bool = true; 
		SceneManager.LoadScene (4);
	}
	public static void Level3()
	{
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false; 
		Level3Script.Level3Bool = true; 
		SceneManager.LoadScene (5);
	}
	public static void Level4()
	{		
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false; 
		Level4Script.Level4Bool = true; 
		SceneManager.LoadScene (6);
	}
	public static void Level5()
	{		
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false; 
		Level5Script.Level5Bool = true; 
		SceneManager.LoadScene (7);
	}
	public static void Level6()
	{
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false;
		Level6Script.Level6Bool = true; 
		SceneManager.LoadScene (8);
	}
	public static void Level11()
	{	
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false;
		Level11Script.Level11Bool = true; 
		SceneManager.LoadScene (13);
	}
	public static void Level12()
	{	
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false;
		Level12Script.Level12Bool = true; 
		SceneManager.LoadScene (14);
	}
	public static void Level13()
	{	
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false;
		Level13Script.Level13Bool = true; 
		SceneManager.LoadScene (15);
	}
	public static void Level14()
	{	
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false;
		Level14Script.Level14Bool = true; 
		SceneManager.LoadScene (16);
	}
	public static void Level16()
	{	
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false;
		Level16Script.Level16Bool = true; 
		SceneManager.LoadScene (18);
	}
	public static void Level17()
	{	
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false;
		Level17Script.Level17Bool = true; 
		SceneManager.LoadScene (19);
	}
	public static void Level19()
	{	
		TimerScript.setTimer = true;
		DashPlayer.inPractice = false;
		Level19Script.Level19Bool = true; 
		SceneManager.LoadScene (21);
	}




}
