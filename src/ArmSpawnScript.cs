using System.Collections;
using UnityEngine;

/// <summary>
/// One of the boss's arms in level 12. changeSprite shows the attack sprite while the wave that goes
/// with it is spawned, then puts the resting sprite back.
/// </summary>
public class ArmSpawnScript : MonoBehaviour
{
    public SpriteRenderer armRenderer;
    public Sprite restSprite;
    public Sprite attackSprite;
    public Animation armAnim;

    /// <summary>
    /// Seconds the attack sprite stays up.
    /// </summary>
    public float attackTime = 0.5f;

    public void changeSprite()
    {
        // A new attack restarts the timer, so two quick attacks keep the attack sprite up.
        StopCoroutine("ChangeSpriteEnum");
        StartCoroutine("ChangeSpriteEnum");
    }

    IEnumerator ChangeSpriteEnum()
    {
        armRenderer.sprite = attackSprite;
        armAnim.Play();
        yield return new WaitForSeconds(attackTime);
        armRenderer.sprite = restSprite;
    }
}
