/*
 * Shows the assigned sprite at Start if Unlock72 equals 1; otherwise the Image is left as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trophy5Level10 : MonoBehaviour
{
	private void Start()
	{
		this.images = base.gameObject.GetComponent<Image>();
		if (PlayerPrefs.GetInt("Unlock72") == 1)
		{
			this.images.sprite = this.sprite;
		}
	}

	public Sprite sprite;

	private Image images;
}
