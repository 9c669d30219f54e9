/*
 * Puts the player into board mode and runs this level's spawn timeline through the static
 * SpawnLevel7.spawnValue and the spawner's phase methods.
 */
using UnityEngine;
using System.Collections;

public class Level9Script : MonoBehaviour
{
    public static bool Level9Bool = false;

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
    /// Cumulative times: Spawn at 0.95 s, value 1.875 at 14.95 s with no spawner call, SpawnSpeed2
    /// at 29.45 s, SecretKey at 54.45 s, value 0.9375 with SpawnSpeed3 at 61.45 s, SecretDemonKey
    /// at 91.45 s.
    /// </summary>
    IEnumerator GradientStart()
    {
        SpawnLevel7.spawnValue = 3.75f;

        yield return new WaitForSeconds(0.95f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().Spawn();
        yield return new WaitForSeconds(14f);

        SpawnLevel7.spawnValue = 1.875f;
        yield return new WaitForSeconds(14.5f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().SpawnSpeed2();
        yield return new WaitForSeconds(25f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().SecretKey();

        yield return new WaitForSeconds(7f);
        SpawnLevel7.spawnValue = 3.75f * 0.25f;
        SPAWNgameObject.GetComponent<SpawnLevel7>().SpawnSpeed3();
        yield return new WaitForSeconds(30f);
        SPAWNgameObject.GetComponent<SpawnLevel7>().SecretDemonKey();
    }
}
