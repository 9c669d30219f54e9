/*
 * Shows the saved best wave once at Start as "Wave N"; an unset key shows "Wave 0".
 */
using UnityEngine;
using UnityEngine.UI;

public class Level10Percentage : MonoBehaviour
{
	private void Start()
	{
		this.txt = base.gameObject.GetComponent<Text>();
		this.txt.text = "Wave " + PlayerPrefs.GetInt("Level10wavebest");
	}

	private Text txt;
}
