/*
 * Sets the slider to level 1's saved percentage at Start, or 0 if unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level1Slider : MonoBehaviour
{
	private void Start()
	{
		this.slider.value = (float)PlayerPrefs.GetInt("Level1Percentage");
	}

	public Slider slider;
}
