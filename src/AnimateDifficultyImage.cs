using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimateDifficultyImage : MonoBehaviour {

    public Sprite initSprite;
    public Sprite secondSprite;

    public Image spriteRenderer;
    
    /// <summary>
    /// Deactivating the GameObject stops the coroutine, so each enable starts one fresh loop.
    /// </summary>
    void OnEnable()
    {
        StartCoroutine(ChangeSpriteEnum());
    }


    IEnumerator ChangeSpriteEnum()
    {
        while (true)
        {
            // One full cycle takes 1.4 s, 0.7 s on each sprite.
            yield return new WaitForSeconds(0.7f);
            spriteRenderer.sprite = secondSprite;
            yield return new WaitForSeconds(0.7f);
            spriteRenderer.sprite = initSprite;
        }
    }
}
