/*
 * Swaps the player to its spaceship in Start, then runs one timed coroutine that calls the
 * SpawnLevel15 component's stages in order, writing the static spawnValue between them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level15Script : MonoBehaviour
{

    public static bool Level15Bool = false;

    public Animation topCollide;
    public Animation bottomCollide;

    public GameObject PLAYERgameObject;
    public GameObject SPAWNgameObject;

    public ParticleSystem cloudOfSmoke;

    public static int percentageInt;


	void Start ()
        {

        PLAYERgameObject.GetComponent<DashPlayer>().spaceshipFunc();//Vehicle Change for leveL 15
        StartCoroutine(OneStart());

        }

    IEnumerator OneStart()
        {
            // Stages are 14.5 seconds of scaled time apart, so SecretKey fires 58 seconds in and
            // SecretDemonKey 34.8 seconds after that, at 92.8.
            SpawnLevel15.spawnValue = 2.9f;
            SPAWNgameObject.GetComponent<SpawnLevel15>().Spawn();
            yield return new WaitForSeconds(14.5f);
            SPAWNgameObject.GetComponent<SpawnLevel15>().SpawnSpeed1();
            yield return new WaitForSeconds(14.5f);
            SpawnLevel15.spawnValue = 1.45f;
            SPAWNgameObject.GetComponent<SpawnLevel15>().SpawnSpeed2();
            yield return new WaitForSeconds(14.5f);
            SPAWNgameObject.GetComponent<SpawnLevel15>().SpawnSpeed3();
            // This assignment comes after SpawnSpeed3 is called, so during that call spawnValue
            // still holds 1.45.
            SpawnLevel15.spawnValue = 1.082f;
            yield return new WaitForSeconds(14.5f);
            SPAWNgameObject.GetComponent<SpawnLevel15>().SecretKey();
            yield return new WaitForSeconds(34.8f);
            SPAWNgameObject.GetComponent<SpawnLevel15>().SecretDemonKey();
        }


}
