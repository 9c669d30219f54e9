/*
 * Swaps this object's Image to the given sprite at start, but only when the Level2Attempt,
 * Level2Complete and Level2Practice PlayerPrefs values all equal 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button2UnlockAll : MonoBehaviour
{
    public Sprite sprite;

    private Image images;

    void Start()
    {
        images = gameObject.GetComponent<Image>();

        if (PlayerPrefs.GetInt("Level2Attempt") == 1 && PlayerPrefs.GetInt("Level2Complete") == 1 && PlayerPrefs.GetInt("Level2Practice") == 1)
        {
            images.sprite = sprite;
        }
    }
}
