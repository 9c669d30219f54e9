/*
 * Ends level 11 when a player touches its trigger. It plays the end animation and, outside
 * practice, saves completion, attempt and secret flags to PlayerPrefs. In practice it saves only a
 * practice flag. It then spawns the single-player or multiplayer completion canvas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndLevel11 : MonoBehaviour
{
    public Animation endAnim;
    
    private void OnTriggerEnter2D(Collider2D c)
    {
        // Only the two player tags count. Each entry runs everything again, rewriting the same
        // keys and spawning another canvas.
        if (c.tag == "Player" || c.tag == "DashMultiplayer")
        {
            endAnim.Play();
            
                  if (!DashPlayer.inPractice)
            {
                PlayerPrefs.SetInt("Level11Percentage", 100);
                PlayerPrefs.SetInt("Level11Complete", 1);

                // The attempt flag needs fewer than 6 loads: 5 sets it, 6 does not.
                if (TriesCounter.countLoads < 6)
                {
                    PlayerPrefs.SetInt("Level11Attempt", 1);
                }

                if (DashPlayer.secretKeyBool)
                {
                    PlayerPrefs.SetInt("Level11Secret", 1);
                }

                if (DashPlayer.secretDemonKeyBool)
                {
                    PlayerPrefs.SetInt("Level11DemonSecret", 1);
                }
            }
            else
            {
                PlayerPrefs.SetInt("Level11Practice", 1);
            }

            if (!Multiplayer.isMultiplayer)
            {
                // The prefab is loaded by name from a Resources folder and placed at the fixed
                // point (0.26, 1.79, 0) with this object's rotation.
                GameObject LevelCompleteCanvas = Resources.Load("LevelCompleteCanvas") as GameObject;

                Instantiate(LevelCompleteCanvas, new Vector3(.26f , 1.79f), transform.rotation);
            }
            else
            {
                GameObject LevelCompleteCanvas = Resources.Load("levelcompletemultiplayercanvas") as GameObject;

                Instantiate(LevelCompleteCanvas, new Vector3(.26f , 1.79f), transform.rotation);
            }
        }
    }
}
