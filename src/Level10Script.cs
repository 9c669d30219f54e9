/*
 * Drives a level timeline from three coroutines started together in Start: SpawnStart issues the
 * SpawnLevel10 object bursts, GradientStart issues the SpawnBoard, SpawnNormal and flappy calls
 * plus the speed change and top-collider animation, and OneStart calls SecretKey and
 * SecretDemonKey once each. SpawnStart and GradientStart both loop every 74.5 seconds of scaled
 * time, so their calls stay lined up cycle after cycle; changing a wait in one without the
 * matching change in the other shifts every later pairing. Level10Bool is a static flag read
 * elsewhere, such as by DisplayLevelEnd.
 */
using UnityEngine;
using System.Collections;

public class Level10Script : MonoBehaviour {

    /// <summary>
    /// Static, so its value outlives this object and persists across scene loads until some code
    /// resets it.
    /// </summary>
    public static bool Level10Bool = false;
    public Animation topCollide;

    public GameObject PLAYERgameObject;
    public GameObject SPAWNgameObject;

    public static int percentageInt;
    public ParticleSystem cloudOfSmoke;

    void Start ()
    {
        // Runs once before any coroutine starts, so this call always precedes the first spawn at 2
        // s.
        PLAYERgameObject.GetComponent<DashPlayer>().normalFunc();

        StartCoroutine(GradientStart());
        StartCoroutine(OneStart());
        StartCoroutine(SpawnStart());
    }

    /// <summary>
    /// Timed from Start in scaled time: SecretKey at 100 s and SecretDemonKey at 164 s, then the
    /// coroutine ends; each cycle's half-speed stretch makes these arrive slightly later in real
    /// time.
    /// </summary>
    IEnumerator OneStart ()
    {
        yield return new WaitForSeconds(100f);
        SPAWNgameObject.GetComponent<SpawnLevel10>().SecretKey();
        yield return new WaitForSeconds(64f);
        SPAWNgameObject.GetComponent<SpawnLevel10>().SecretDemonKey();
    }

    /// <summary>
    /// One cycle's waits sum to 74.5 s: normal bursts at 2–8, 23–29 and 45–46 s, board bursts at
    /// 11–19, 33–41 and 67.5–73.5 s, flappy bursts at 51.5–63.5 s; back-to-back waits form the gaps
    /// between groups.
    /// </summary>
    IEnumerator SpawnStart ()
    {
        while (true)
        {
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormalObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormalObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormalObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormalObjs();
            yield return new WaitForSeconds(1f);
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormalObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormalObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormalObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormalObjs();
            yield return new WaitForSeconds(2f);
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormalObjs();
            yield return new WaitForSeconds(1f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormalObjs();
            yield return new WaitForSeconds(1f);
            yield return new WaitForSeconds(2.5f);
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnFlappyObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnFlappyObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnFlappyObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnFlappyObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnFlappyObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnFlappyObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnFlappyObjs();
            yield return new WaitForSeconds(2f);
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoardObjs();
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Same 74.5 s cycle as SpawnStart, each call landing just before its matching bursts:
    /// SpawnBoard at 9, 31 and 65.5 s, SpawnNormal at 21, 42 and 74.5 s, the last falling right
    /// before the next cycle's normal bursts at 2 s.
    /// </summary>
    IEnumerator GradientStart ()
    {
        while (true)
        {
            yield return new WaitForSeconds(9f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoard();
            yield return new WaitForSeconds(11f);
            yield return new WaitForSeconds(1f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormal();
            yield return new WaitForSeconds(10f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoard();
            yield return new WaitForSeconds(9f);
            yield return new WaitForSeconds(2f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormal();
            yield return new WaitForSeconds(5f);
            // Time.timeScale is global, so until it is reset to 1 every scaled timer in the game,
            // including the waits in all three coroutines, runs at half speed; the 1.5 scaled
            // seconds that follow take 3 real seconds.
            Time.timeScale = 0.5f;
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnSpeed3();
            yield return new WaitForSeconds(0.5f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnFlappy();
            yield return new WaitForSeconds(1f);
            // Reached at 48.5 s of the cycle; TopCollideAnim plays here and TopCollideAnimOut 17 s
            // later at 65.5 s, bracketing the flappy bursts at 51.5–63.5 s.
            topCollide.Play("TopCollideAnim");
            Time.timeScale = 1;
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnFlappyUpgrade();
            yield return new WaitForSeconds(17f);
            topCollide.Play("TopCollideAnimOut");
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnBoard();
            yield return new WaitForSeconds(8f);
            yield return new WaitForSeconds(1f);
            SPAWNgameObject.GetComponent<SpawnLevel10>().SpawnNormal();
        }
    }
}
