/*
 * Shows "TIME OUT!", adds to the tries counter, waits 1.5 s, restores normal time scale and
 * reloads the active scene by its build index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 
using UnityEngine.SceneManagement; 

public class GUITimer : MonoBehaviour {

	Text txt; 
	public float timeLeft = 31.0f;

	void Awake () {
		txt = gameObject.GetComponent<Text> ();
	}

	void LateUpdate (){

	}

	IEnumerator TimeOut () {
		
		txt.text = ("TIME OUT!");
		TriesCounter.countLoads++; 
		yield return new WaitForSeconds(1.5f);
		Time.timeScale = 1;
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}

}
