/*
 * Shows level 1's saved percentage, but forces "100%" whenever Level1Complete is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level1Percentage : MonoBehaviour
{
	private void Start()
	{
		this.txt = base.gameObject.GetComponent<Text>();
		this.txt.text = string.Empty + PlayerPrefs.GetInt("Level1Percentage") + "%";
		if (PlayerPrefs.GetInt("Level1Complete") == 1)
		{
			this.txt.text = "100%";
		}
	}

	private Text txt;
}
