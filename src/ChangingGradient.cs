/*
 * Swaps the sprite of this object's Image among eight assigned sprites, with one public method per
 * sprite. Every method does nothing while TSPlayer.inPractice is true, so the current sprite stays
 * in place until practice ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangingGradient : MonoBehaviour
{
    public Sprite blueSprite;
    public Sprite greenSprite;
    public Sprite yellowSprite;
    public Sprite redSprite;
    public Sprite purpleSprite;
    public Sprite whiteSprite;
    public Sprite blackSprite;
    public Sprite blankSprite;

    private Image images;

    /// <summary>
    /// The Image is cached in Awake, so calling any gradient method before Awake runs would hit a
    /// null reference.
    /// </summary>
    void Awake()
    {
        images = gameObject.GetComponent<Image>();
    }

    public void blueGradient()
    {
        if (!TSPlayer.inPractice)
        {
            images.sprite = blueSprite;
        }
    }

    public void greenGradient()
    {
        if (!TSPlayer.inPractice)
        {
            images.sprite = greenSprite;
        }
    }

    public void yellowGradient()
    {
        if (!TSPlayer.inPractice)
        {
            images.sprite = yellowSprite;
        }
    }

    public void redGradient()
    {
        if (!TSPlayer.inPractice)
        {
            images.sprite = redSprite;
        }
    }

    public void purpleGradient()
    {
        if (!TSPlayer.inPractice)
        {
            images.sprite = purpleSprite;
        }
    }

    public void whiteGradient()
    {
        if (!TSPlayer.inPractice)
        {
            images.sprite = whiteSprite;
        }
    }

    public void blackGradient()
    {
        if (!TSPlayer.inPractice)
        {
            images.sprite = blackSprite;
        }
    }

    /// <summary>
    /// The blank sprite is guarded the same way, so clearing the gradient is also blocked during
    /// practice.
    /// </summary>
    public void blankGradient()
    {
        if (!TSPlayer.inPractice)
        {
            images.sprite = blankSprite;
        }
    }
}
