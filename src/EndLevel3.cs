/*
 * Handles the finish trigger for colliders tagged Player or DashMultiplayer by playing the end
 * animation, saving results to PlayerPrefs and spawning a level-complete canvas loaded from
 * Resources. Outside practice it stores 100 percent, the complete flag, an attempt flag and any
 * collected secret flags. In practice it stores only the practice flag.
 */
using UnityEngine;

public class EndLevel3 : MonoBehaviour {
    public Animation endAnim;

    void OnTriggerEnter2D(Collider2D c) {
        if (c.tag == "Player" || c.tag == "DashMultiplayer") {
            endAnim.Play();
          
            if (!DashPlayer.inPractice) {
                PlayerPrefs.SetInt("Level3Percentage", 100);
                PlayerPrefs.SetInt("Level3Complete", 1);
                // The attempt flag needs countLoads below 2, so 1 sets it and 2 or more does not.
                if(TriesCounter.countLoads < 2) {
                    PlayerPrefs.SetInt("Level3Attempt", 1);
                }
                if (DashPlayer.secretKeyBool) {
                    PlayerPrefs.SetInt("Level3Secret", 1);
                }
                if (DashPlayer.secretDemonKeyBool) {
                    PlayerPrefs.SetInt("Level3DemonSecret", 1);
                }
            }
            else {
                PlayerPrefs.SetInt("Level3Practice", 1);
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
