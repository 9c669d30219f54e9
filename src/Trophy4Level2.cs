/*
 * At Start, swaps this Image's sprite to the assigned one if Unlock12 is 1, and otherwise leaves
 * it unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Trophy4Level2 : MonoBehaviour {
    public Sprite sprite;
    private Image images;

    private void Start() {
        images = gameObject.GetComponent<Image>();
        if (PlayerPrefs.GetInt("Unlock12") == 1) {
            images.sprite = sprite;
        }
    }
}
