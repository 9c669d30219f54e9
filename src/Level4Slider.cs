/*
 * Sets the slider from the saved Level4 percentage, and an unsaved value reads as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level4Slider : MonoBehaviour {
    public Slider slider;

    void Start() {
        slider.value = PlayerPrefs.GetInt("Level4Percentage");
    }
}
