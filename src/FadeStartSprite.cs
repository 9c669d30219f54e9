/*
 * Sets the assigned sprite to white at 70% opacity at start.
 */
using UnityEngine;

public class FadeStartSprite : MonoBehaviour
{
    public SpriteRenderer sprite;

    void Start()
    {
        sprite.color = new Color(1, 1, 1, 0.7f);
    }
}
