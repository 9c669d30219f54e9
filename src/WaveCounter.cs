using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wave counter of level 7. One wave lasts 7.5 s, two rounds of the spawner's starting interval.
/// DashPlayer reads waveFloat when the run ends.
/// </summary>
public class WaveCounter : MonoBehaviour
{
    public static int waveFloat;
    private Text txt;
    public Animation waveAnim;

    private void Awake()
    {
        // The count is static, so it is reset on each load or a replay would carry on from the
        // last run.
        waveFloat = 0;
        txt = gameObject.GetComponent<Text>();
        txt.text = "WAVE\n" + waveFloat;
        StartCoroutine(WaveEnum());
    }

    private void WaveUpdate()
    {
        txt.text = "WAVE\n" + waveFloat;
    }

    IEnumerator WaveEnum()
    {
        while (true)
        {
            waveAnim.Play();
            waveFloat++;
            WaveUpdate();
            yield return new WaitForSeconds(7.5f);
        }
    }
}
