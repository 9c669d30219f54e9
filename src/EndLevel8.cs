using UnityEngine;

public class EndLevel8 : MonoBehaviour {

    public Animation endAnim;

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "Player")
        {
			endAnim.Play();
			// Percentage and completion are gated on practice mode here; the attempt and
			// secret flags below are also only written outside practice runs.
			if(!DashPlayer.inPractice){
				PlayerPrefs.SetInt ("Level8Percentage", 100);
				PlayerPrefs.SetInt ("Level8Complete", 1);
			}
			else {
				PlayerPrefs.SetInt ("Level8Practice", 1);
			}
			if (!DashPlayer.inPractice && TriesCounter.countLoads < 2) {
				PlayerPrefs.SetInt ("Level8Attempt", 1);
			}
			if (!DashPlayer.inPractice && DashPlayer.secretKeyBool) {
				PlayerPrefs.SetInt ("Level8Secret", 1);
			}
			if (!DashPlayer.inPractice && DashPlayer.secretDemonKeyBool) {
				PlayerPrefs.SetInt ("Level8DemonSecret", 1);
			}
			GameObject lc = Resources.Load("LevelCompleteCanvas") as GameObject;
			Object.Instantiate(lc, new Vector3(0.26f, 1.79f, 0f), transform.rotation);
        }
    }
}
