/*
 * Handles the finish trigger for colliders tagged Player or DashMultiplayer by playing the end
 * animation, saving results to PlayerPrefs and spawning a level-complete canvas loaded from
 * Resources. Outside practice it stores 100 percent, the complete flag, an attempt flag and any
 * collected secret flags. In practice it stores only the practice flag.
 */
using UnityEngine;

public class EndLevel20 : MonoBehaviour {
    public Animation endAnim;

    void OnTriggerEnter2D(Collider2D c) {
        if (c.tag == "Player" || c.tag == "DashMultiplayer") {
            endAnim.Play();
          
            if (!DashPlayer.inPractice) {
                PlayerPrefs.SetInt("Level20Percentage", 100);
                PlayerPrefs.SetInt("Level20Complete", 1);
                // The attempt flag here needs countLoads below 6, so 5 sets it and 6 or more does
                // not.
                if(TriesCounter.countLoads < 6) {
                    PlayerPrefs.SetInt("Level20Attempt", 1);
                }
                if (DashPlayer.secretKeyBool) {
                    PlayerPrefs.SetInt("Level20Secret", 1);
                }
                if (DashPlayer.secretDemonKeyBool) {
                    PlayerPrefs.SetInt("Level20DemonSecret", 1);
                }
            }
            else {
                PlayerPrefs.SetInt("Level20Practice", 1);
            }
            if (!Multiplayer.isMultiplayer) {
                GameObject LevelCompleteCanvas = Resources.Load("LevelCompleteCanvas") as GameObject;
                Instantiate(LevelCompleteCanvas, new Vector3(0.26f, 1.7900f, 0.000f), transform.rotation);
            }
            else {
                GameObject LevelCompleteCanvas = Resources.Load("levelcompletemultiplayercanvas") as GameObject;
                Instantiate(LevelCompleteCanvas, new Vector3(0.26f, 1.7900f, 0.000f), transform.rotation);
            }
        }
    }
}
