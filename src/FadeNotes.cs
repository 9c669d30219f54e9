/*
 * Sets the assigned sprite to white at 40% opacity at start.
 */
using UnityEngine;

public class FadeNotes : MonoBehaviour
{
    public SpriteRenderer sprite;

    void Start()
    {
        sprite.color = new Color(1, 1, 1, .4f);
    }
}
