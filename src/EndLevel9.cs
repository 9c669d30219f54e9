using UnityEngine;

public class EndLevel9 : MonoBehaviour {

    public Animation endAnim;

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "Player")
        {
            endAnim.Play();
			// Percentage and completion are gated on practice mode here; the attempt and
			// secret flags below are also only written outside practice runs.
			if(!DashPlayer.inPractice){
				PlayerPrefs.SetInt ("Level9Percentage", 100);
				PlayerPrefs.SetInt ("Level9Complete", 1);
			}
			else {
				PlayerPrefs.SetInt ("Level9Practice", 1);
			}
			if (!DashPlayer.inPractice && TriesCounter.countLoads < 2) {
				PlayerPrefs.SetInt ("Level9Attempt", 1);
			}
			if (!DashPlayer.inPractice && DashPlayer.secretKeyBool) {
				PlayerPrefs.SetInt ("Level9Secret", 1);
			}
			if (!DashPlayer.inPractice && DashPlayer.secretDemonKeyBool) {
				PlayerPrefs.SetInt ("Level9DemonSecret", 1);
			}
			GameObject lc = Resources.Load("LevelCompleteCanvas") as GameObject;
			Object.Instantiate(lc, new Vector3(0.26f, 1.79f, 0f), transform.rotation);
        }
    }
}
