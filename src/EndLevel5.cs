using UnityEngine;

public class EndLevel5 : MonoBehaviour {

    public Animation endAnim;

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "Player" || c.tag == "DashMultiplayer")
        {
            endAnim.Play ();
			// Practice runs set only the practice flag; percentage, completion, attempt and secret
			// flags need a non-practice run.
			if(!DashPlayer.inPractice){
				PlayerPrefs.SetInt ("Level5Percentage", 100);
				PlayerPrefs.SetInt ("Level5Complete", 1);
				if (TriesCounter.countLoads < 2) {
					PlayerPrefs.SetInt ("Level5Attempt", 1);
				}
				if (DashPlayer.secretKeyBool) {
					PlayerPrefs.SetInt ("Level5Secret", 1);
				}
				if (DashPlayer.secretDemonKeyBool) {
					PlayerPrefs.SetInt ("Level5DemonSecret", 1);
				}
			}
			else {
				PlayerPrefs.SetInt ("Level5Practice", 1);
			}
			// Both branches spawn the canvas at the same fixed point; only the Resources prefab
			// name differs.
			if (!Multiplayer.isMultiplayer) {
				GameObject lc = Resources.Load("LevelCompleteCanvas") as GameObject;
				Object.Instantiate(lc, new Vector3(0.26f, 1.79f, 0f), transform.rotation);
			} else {
				GameObject lc = Resources.Load("levelcompletemultiplayercanvas") as GameObject;
				Object.Instantiate(lc, new Vector3(0.26f, 1.79f, 0f), transform.rotation);
			}
        }
    }
}
