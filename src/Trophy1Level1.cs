/*
 * At Start, shows the assigned sprite if Unlock5 is 1; otherwise the Image keeps its default.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trophy1Level1 : MonoBehaviour
{
	private void Start()
	{
		this.images = base.gameObject.GetComponent<Image>();
		if (PlayerPrefs.GetInt("Unlock5") == 1)
		{
			this.images.sprite = this.sprite;
		}
	}

	public Sprite sprite;

	private Image images;
}
