/*
 * Counts waves in a static int that Awake resets to 0 and a coroutine raises by one every 10
 * seconds, shown as "WAVE" over the number.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class WaveCounterLv10 : MonoBehaviour
{
	private void Awake()
	{
		WaveCounterLv10.waveFloat = 0;
		this.txt = base.gameObject.GetComponent<Text>();
		this.txt.text = "WAVE\n" + WaveCounterLv10.waveFloat;
		base.StartCoroutine(this.WaveEnum());
	}

	private void WaveUpdate()
	{
		this.txt.text = "WAVE\n" + WaveCounterLv10.waveFloat;
	}

	private IEnumerator WaveEnum()
	{
		while (true)
		{
			this.waveAnim.Play();
			// The first pass runs inside Awake, before the first yield, so 0 is replaced by 1
			// straight away. Wave n appears at (n − 1) × 10 seconds, for example wave 3 at 20 s.
			WaveCounterLv10.waveFloat++;
			this.WaveUpdate();
			yield return new WaitForSeconds(10f);
		}
	}

	public static int waveFloat;

	private Text txt;

	public Animation waveAnim;
}
