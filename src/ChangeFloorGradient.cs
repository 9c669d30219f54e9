/*
 * Does the same two-sprite swap on a scene SpriteRenderer instead of a UI Image, one method per
 * sprite.
 */
using UnityEngine;

public class ChangeFloorGradient : MonoBehaviour {

    public SpriteRenderer spriteRenderer;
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
