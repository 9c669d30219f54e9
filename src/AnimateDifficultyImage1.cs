using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimateDifficultyImage1 : MonoBehaviour {

    public Sprite initSprite;
    public Sprite secondSprite;
    public Sprite thirdSprite;

    public Image spriteRenderer;
    
    void OnEnable()
    {
        // Deactivating the GameObject stops the coroutine, so each enable starts one fresh loop.
        StartCoroutine(ChangeSpriteEnum());
    }


    IEnumerator ChangeSpriteEnum()
    {
        while (true)
        {
            // Each loop pass flips twice at 0.5 s steps, 2 s in all. The first 0.5 s shows
            // whatever sprite the Image already had.
            yield return new WaitForSeconds(0.5f);
            spriteRenderer.sprite = secondSprite;
            yield return new WaitForSeconds(0.5f);
            spriteRenderer.sprite = initSprite;
            yield return new WaitForSeconds(0.5f);
            spriteRenderer.sprite = secondSprite;
            yield return new WaitForSeconds(0.5f);
            spriteRenderer.sprite = initSprite;
        }
    }
}
