using System.Collections;
using UnityEngine;

/// <summary>
/// Fades the player's sprite out when a hit kills it. Built-in levels reload afterwards; downloaded
/// and editor levels keep this player, so DashPlayer calls ResetAlpha when it resets them.
/// </summary>
public class FadePlayer : MonoBehaviour
{
    public SpriteRenderer playerSprite;

    /// <summary>
    /// Scaled seconds from full opacity to none.
    /// </summary>
    public float fadeTime = 0.5f;

    void OnTriggerEnter2D(Collider2D c)
    {
        // Same conditions as DashPlayer's death: practice, editor pieces and multiplayer only count
        // the hit.
        if (c.tag == "Respawn" && !DashPlayer.inPractice && !DashPlayer.isEditorPiece && !Multiplayer.isMultiplayer)
        {
            StopCoroutine("FadeOutEnum");
            StartCoroutine("FadeOutEnum");
        }
    }

    IEnumerator FadeOutEnum()
    {
        float alpha = 1;
        while (alpha > 0)
        {
            alpha = Mathf.Max(alpha - Time.deltaTime / fadeTime, 0);
            SetAlpha(alpha);
            yield return null;
        }
    }

    public void ResetAlpha()
    {
        StopCoroutine("FadeOutEnum");
        SetAlpha(1);
    }

    void SetAlpha(float alpha)
    {
        Color color = playerSprite.color;
        color.a = alpha;
        playerSprite.color = color;
    }
}
