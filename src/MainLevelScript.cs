/*
 * Prepares the level in Awake by calling boardFunc on the player's DashPlayer and, in practice
 * mode, tinting the main particles with greenColor.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainLevelScript : MonoBehaviour
{
    public Animation BackgroundAnim;
    public ParticleSystem mainParticles;
    public GameObject PLAYERgameObject;
    public Animation mainAnim;
    public Animation topCollideAnim;
    public Animation bottomCollideAnim;
    public GameObject SPAWNgameObject;
    public ParticleSystem cloudOfSmoke;
    public Animation CameraAnim;
    /// <summary>
    /// All five colours start as red until they are overridden in the Inspector.
    /// </summary>
    public Color blueColor = Color.red;
    public Color greenColor = Color.red;
    public Color pinkColor = Color.red;
    public Color redColor = Color.red;
    public Color purpleColor = Color.red;

    public static bool Level16Bool = false;
    void Awake()
    {
        // This requires PLAYERgameObject to be assigned and to carry a DashPlayer component.
        PLAYERgameObject.GetComponent<DashPlayer>().boardFunc();

        if (DashPlayer.inPractice){
            mainParticles.startColor = greenColor;
        }
    }

    /// <summary>
    /// When run with StartCoroutine, its only effect is a five-second wait.
    /// </summary>
    IEnumerator GradientStart (){
        
        yield return new WaitForSeconds(5);
        
    }


    
    
}
