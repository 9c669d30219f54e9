/*
 * Each frame shows the sprite opposite to ColorChangeMat's flag: the white flag gives blackSprite,
 * the black flag gives whiteSprite, and whiteSprite wins if both are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class EverywhereImageScript : MonoBehaviour
{
    public Sprite whiteSprite;
    public Sprite blackSprite;

    private Image images;

    void Awake()
    {
        images = gameObject.GetComponent<Image>();
    }

    void Update()
    {
        if (ColorChangeMat.whiteBool)
        {
            images.sprite = blackSprite;
        }

        if (ColorChangeMat.blackBool)
        {
            images.sprite = whiteSprite;
        }
    }
}
