/*
 * At Start, shows the assigned sprite if Unlock57 is 1; an unset key reads as 0 and changes
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trophy3Level10 : MonoBehaviour
{
	private void Start()
	{
		this.images = base.gameObject.GetComponent<Image>();
		if (PlayerPrefs.GetInt("Unlock57") == 1)
		{
			this.images.sprite = this.sprite;
		}
	}

	public Sprite sprite;

	private Image images;
}
