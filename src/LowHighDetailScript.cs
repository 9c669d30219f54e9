/*
 * Deactivates its object on Awake when the lowdetail preference is 1; an unset key reads 0 and
 * leaves it active.
 */
using UnityEngine;

public class LowHighDetailScript : MonoBehaviour
{
	void Awake()
	{
		if (PlayerPrefs.GetInt ("lowdetail") == 1) {
			gameObject.SetActive (false);
		}
	}
}
