/*
 * Switches this Image to the assigned sprite only when all four keys Unlock5 to Unlock8 equal 1.
 * If any key is 0 or unset, the default image stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrophiesLevel1AllButton : MonoBehaviour
{
	private void Start()
	{
		this.images = base.gameObject.GetComponent<Image>();
		if (PlayerPrefs.GetInt("Unlock5") == 1 && PlayerPrefs.GetInt("Unlock6") == 1 && PlayerPrefs.GetInt("Unlock7") == 1 && PlayerPrefs.GetInt("Unlock8") == 1)
		{
			this.images.sprite = this.sprite;
		}
	}

	public Sprite sprite;

	private Image images;
}
