/*
 * Each frame copies ColorChangeMat's static flags onto this Image: the white flag shows
 * whiteSprite, the black flag shows blackSprite, and black wins if both are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeHUDColor : MonoBehaviour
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
            images.sprite = whiteSprite;
        }

        if (ColorChangeMat.blackBool)
        {
            images.sprite = blackSprite;
        }
    }
}
