using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WaveCounterLv15 : MonoBehaviour
{
    // Start is called before the first frame update
    public static int waveFloat;
    private Text txt;
    public Animation waveAnim;
    private void Awake()
    {
        // The count is static, so it must be reset on each load or a replay would carry on from
        // the last run.
        waveFloat = 0;
        txt = gameObject.GetComponent<Text>();
        
        txt.text = "WAVE\n" + waveFloat;
        
        // The coroutine runs to its first yield at once, so wave 1 is shown straight away.
        StartCoroutine(WaveEnum());
    }

    //Write the value of the wave onto the wave text
    private void WaveUpdate()
    {
        //set the wave text
        txt.text = "WAVE\n" + waveFloat;
    }

    IEnumerator WaveEnum()
    {
        while (true)
        {
           waveAnim.Play();
           waveFloat++;
           WaveUpdate();
           yield return new WaitForSeconds(5.8f);
        }
    }

}
