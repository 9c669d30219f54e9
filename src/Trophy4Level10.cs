/*
 * Replaces this Image's sprite once at Start when Unlock58 is 1; any other value keeps the
 * default.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trophy4Level10 : MonoBehaviour
{
	private void Start()
	{
		this.images = base.gameObject.GetComponent<Image>();
		if (PlayerPrefs.GetInt("Unlock58") == 1)
		{
			this.images.sprite = this.sprite;
		}
	}

	public Sprite sprite;

	private Image images;
}
