using UnityEngine;
using UnityEngine.UI;

public class Level5Slider : MonoBehaviour {

    public Slider slider;

	// Use this for initialization
	void Start () {
        // Slider clamps to its min and max, so its range should span 0 to 100.
        slider.value = PlayerPrefs.GetInt("Level5Percentage");
	}
}
