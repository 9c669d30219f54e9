/*
 * Puts the player into board mode and runs this level's spawn timeline through the static
 * SpawnLevel7.spawnValue and the spawner's phase methods.
 */
using UnityEngine;
using System.Collections;

public class Level8Script : MonoBehaviour
{
    public static bool Level8Bool = false;

    public GameObject PLAYERgameObject;
    public GameObject SPAWNgameObject;
    public ParticleSystem cloudOfSmoke;

    public static int percentageInt;

    void Start()
    {
        PLAYERgameObject.GetComponent<DashPlayer>().boardFunc();
        StartCoroutine(GradientStart());
    }

    /// <summary>
    /// Values run 4.375 (3.75 + 0.625), then 2.1875 and 1.09375, each half the one before.
    /// Cumulative times: Spawn at 2.1875 s, SpawnSpeed2 at 15.9375 s, SpawnSpeed3 at 68.9375 s,
    /// SecretKey at 69.9375 s, SecretDemonKey and the last value at 109.9375 s.
    /// </summary>
    IEnumerator GradientStart()
    {
        SpawnLevel7.spawnValue = 3.75f + 0.625f;
        yield return new WaitForSeconds(1.875f + 0.3125f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().Spawn();
        yield return new WaitForSeconds(13.75f);
        // SpawnSpeed2 is called before the new value is stored, the reverse of the order in the
        // level 7 script.
        SPAWNgameObject.GetComponent<SpawnLevel7>().SpawnSpeed2();
        SpawnLevel7.spawnValue = 2.1875f;
        yield return new WaitForSeconds(53f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().SpawnSpeed3();
        yield return new WaitForSeconds(1f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().SecretKey();
        yield return new WaitForSeconds(40f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().SecretDemonKey();
        SpawnLevel7.spawnValue = 1.09375f;
    }
}
