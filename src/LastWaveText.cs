/*
 * Sets a fixed wave label at start only when Level8Script's static flag is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class LastWaveText : MonoBehaviour {

    public Text txt;

	void Start ()
    {
        if (Level8Script.Level8Bool == true)
        {
            txt.text = "Wave 15";
        }
	}

}
