/*
 * Swaps the sprite on an assigned UI Image between two Inspector-assigned sprites, one public
 * method setting each.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeBackgroundColor : MonoBehaviour
{
    public Image spriteRenderer;
    public Sprite whiteSprite;
    public Sprite blackSprite;

    public void WhiteSpriteFunc()
    {
        spriteRenderer.sprite = whiteSprite;
    }

    public void BlackSpriteFunc()
    {
        spriteRenderer.sprite = blackSprite;
    }
}
