/*
 * Puts the player into normal mode and runs a fixed spawn timeline for the level. GradientStart
 * writes the static SpawnLevel7.spawnValue and calls the spawner's phase methods at set times.
 */
using UnityEngine;
using System.Collections;

public class Level7Script : MonoBehaviour
{
    public static bool Level7Bool = false;

    public GameObject PLAYERgameObject;
    public Animation topCollideAnim;
    public Animation bottomCollideAnim;
    public GameObject SPAWNgameObject;
    public ParticleSystem cloudOfSmoke;

    public static int percentageInt;

    void Start()
    {
        PLAYERgameObject.GetComponent<DashPlayer>().normalFunc();
        StartCoroutine(GradientStart());
    }

    /// <summary>
    /// Cumulative times: value 3.75 at 0 s, Spawn at 1.875 s, value 1.875 with SpawnSpeed2 at 14.9
    /// s, SpawnSpeed1 at 43.9 s, SpawnSpeed3 at 58.9 s, value 0.9375 with SecretKey at 74.9 s,
    /// SecretDemonKey at 119.9 s.
    /// </summary>
    IEnumerator GradientStart()
    {
        SpawnLevel7.spawnValue = 3.75f;
        yield return new WaitForSeconds(1.875f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().Spawn();
        yield return new WaitForSeconds(13.025f);
        SpawnLevel7.spawnValue = 1.875f;
        SPAWNgameObject.GetComponent<SpawnLevel7>().SpawnSpeed2();
        yield return new WaitForSeconds(29f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().SpawnSpeed1();
        yield return new WaitForSeconds(15f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().SpawnSpeed3();
        yield return new WaitForSeconds(16f);
        SpawnLevel7.spawnValue = 3.75f * 0.25f;
        SPAWNgameObject.GetComponent<SpawnLevel7>().SecretKey();
        yield return new WaitForSeconds(45f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().SecretDemonKey();
    }
}
