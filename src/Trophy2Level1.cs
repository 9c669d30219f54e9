/*
 * Replaces this Image's sprite at Start when Unlock6 equals 1, leaving it unchanged otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trophy2Level1 : MonoBehaviour
{
	private void Start()
	{
		this.images = base.gameObject.GetComponent<Image>();
		if (PlayerPrefs.GetInt("Unlock6") == 1)
		{
			this.images.sprite = this.sprite;
		}
	}

	public Sprite sprite;

	private Image images;
}
