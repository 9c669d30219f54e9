/*
 * Replaces this Image's sprite at Start when Unlock56 equals 1, leaving it unchanged otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trophy2Level10 : MonoBehaviour
{
	private void Start()
	{
		this.images = base.gameObject.GetComponent<Image>();
		if (PlayerPrefs.GetInt("Unlock56") == 1)
		{
			this.images.sprite = this.sprite;
		}
	}

	public Sprite sprite;

	private Image images;
}
