/*
 * At Start, swaps this Image's sprite to the assigned one if Unlock17 is 1, and otherwise leaves
 * it unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trophy1Level4 : MonoBehaviour {
    public Sprite sprite;
    private Image images;

    private void Start() {
        images = gameObject.GetComponent<Image>();
        if (PlayerPrefs.GetInt("Unlock17") == 1) {
            images.sprite = sprite;
        }
    }
}
