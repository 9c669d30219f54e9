/*
 * Ends a level when a collider tagged Player enters this trigger. It plays the end animation,
 * records the result in PlayerPrefs and spawns a level-complete canvas. Outside practice mode it
 * stores Level1 completion and, depending on static flags from DashPlayer and TriesCounter, the
 * attempt and secret flags. In practice mode it sets only the practice flag.
 */
using UnityEngine;

public class EndCustomLevel : MonoBehaviour
{
    public Animation endAnim;
    

    void OnTriggerEnter2D(Collider2D c){
        if (c.tag == "Player"){
            endAnim.Play();
            if (!DashPlayer.inPractice){
                
                 PlayerPrefs.SetInt("Level1Percentage",100);
                PlayerPrefs.SetInt("Level1Complete", 1);
                    // Level1Attempt is set only when countLoads is 0 or 1. A value of 2 or more
                    // skips it.
                    if (TriesCounter.countLoads < 2) {
                    PlayerPrefs.SetInt("Level1Attempt", 1);
                    }
                    if (DashPlayer.secretKeyBool) { 
                    PlayerPrefs.SetInt("Level1Secret", 1);
                    }
                    if (DashPlayer.secretDemonKeyBool) {
                        PlayerPrefs.SetInt("Level1DemonSecret", 1);
                    }    
                    
                }else{
                    PlayerPrefs.SetInt("Level1Practice",1);
                }

            // Multiplayer.isMultiplayer picks which prefab is loaded by name from Resources. Both
            // prefabs are placed at the same fixed position.
            if (!Multiplayer.isMultiplayer) {
            GameObject LevelComplete01Canvas = Resources.Load("LevelCompleteCanvas") as GameObject;
            Instantiate(LevelComplete01Canvas,new Vector3(0.26f,1.79f,0), transform.rotation);
                }else{
                GameObject LevelComplete01Canvas = Resources.Load("levelcompletemultiplayercanvas") as GameObject;
            Instantiate(LevelComplete01Canvas,new Vector3(0.26f,1.79f,0), transform.rotation);
                }
        }
    }
}
public class FlashPowerUpOnUse : MonoBehaviour
{
    public Animation spriteAnim;

    void OnTriggerEnter2D(Collider2D c){
        if (c.tag == "Player"){
            // This check keeps repeated player contacts from restarting an animation that is
            // already running.
            if(!spriteAnim.isPlaying){                    
                    spriteAnim.Play();
            }
                   
            }   
            }
}
