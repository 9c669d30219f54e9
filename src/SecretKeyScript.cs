using UnityEngine;

/// <summary>
/// The secret key in a downloaded level, on the obstacle's first child. DashPlayer records the grab
/// through the key's tag; this script hides the key when the player takes it, and PlayReset
/// brings it back when the level restarts in place.
/// </summary>
public class SecretKeyScript : MonoBehaviour
{
    SpriteRenderer keyRenderer;
    Collider2D keyCollider;

    void Awake()
    {
        keyRenderer = GetComponent<SpriteRenderer>();
        keyCollider = GetComponent<Collider2D>();
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "Player")
        {
            keyRenderer.enabled = false;
            // Off until PlayReset, so one run takes the key only once.
            keyCollider.enabled = false;
        }
    }

    public void PlayReset()
    {
        keyRenderer.enabled = true;
        keyCollider.enabled = true;
    }
}
