using System.Collections;
using UnityEngine;

/// <summary>
/// Endless level 18 in the flying car, on the SpawnLevel15 spawner. The walls close in at Start and
/// stay until the run ends; DashPlayer plays them out on the death.
/// </summary>
public class Level18Script : MonoBehaviour
{
    public static bool Level18Bool = false;

    public Animation topCollide;
    public Animation bottomCollide;

    public GameObject PLAYERgameObject;
    public GameObject SPAWNgameObject;

    void Start()
    {
        PLAYERgameObject.GetComponent<DashPlayer>().flyingcarFunc();
        topCollide.Play("TopCollideAnim");
        bottomCollide.Play("BottomCollideAnim");
        StartCoroutine(OneStart());
    }

    /// <summary>
    /// All waits are in scaled seconds. Speed steps come at 17.4, 34.8 and 52.2 s, SecretKey at
    /// 69.6 s and SecretDemonKey at 110.2 s. One wave of WaveCounterLv18 is two spawns at the
    /// starting interval.
    /// </summary>
    IEnumerator OneStart()
    {
        // spawnValue is static and shared with level 15, so it is set before the first Spawn.
        SpawnLevel15.spawnValue = 2.9f;
        SPAWNgameObject.GetComponent<SpawnLevel15>().Spawn();
        yield return new WaitForSeconds(17.4f);
        SPAWNgameObject.GetComponent<SpawnLevel15>().SpawnSpeed1();
        SpawnLevel15.spawnValue = 2.175f;
        yield return new WaitForSeconds(17.4f);
        SPAWNgameObject.GetComponent<SpawnLevel15>().SpawnSpeed2();
        SpawnLevel15.spawnValue = 1.45f;
        yield return new WaitForSeconds(17.4f);
        SPAWNgameObject.GetComponent<SpawnLevel15>().SpawnSpeed3();
        SpawnLevel15.spawnValue = 1.082f;
        yield return new WaitForSeconds(17.4f);
        SPAWNgameObject.GetComponent<SpawnLevel15>().SecretKey();
        yield return new WaitForSeconds(40.6f);
        SPAWNgameObject.GetComponent<SpawnLevel15>().SecretDemonKey();
    }
}
