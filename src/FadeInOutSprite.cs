/*
 * Fades a SpriteRenderer in when it enters a FadeInTag trigger, after OnEnable has made it fully
 * transparent. canFade gates the trigger path and, like the alpha, can be read or set from other
 * scripts.
 */
using UnityEngine;
using System.Collections;

public class FadeInOutSprite : MonoBehaviour {

    public Transform thisTrans;
    public SpriteRenderer sprite;
    public bool canFade = true;

    void OnEnable ()
    {
        Color currentColor = sprite.color;
        sprite.color = new Color(currentColor.r, currentColor.g, currentColor.b, 0f);
    }

	public void FadeIn1 ()
    {
        StartCoroutine(FadeInEnum());
	}

    /// <summary>
    /// The color is read once, so RGB changes made during the fade are overwritten; alpha steps
    /// 0.35, 0.7, 1 at 0.035 s intervals, about 0.07 s of scaled time.
    /// </summary>
    IEnumerator FadeInEnum ()
    {
        //1
        Color currentColor = sprite.color;
        sprite.color = new Color(currentColor.r, currentColor.g, currentColor.b, 0.35f);
        yield return new WaitForSeconds(0.035f);

        //2
        sprite.color = new Color(currentColor.r, currentColor.g, currentColor.b, 0.7f);
        yield return new WaitForSeconds(0.035f);

        //3
        sprite.color = new Color(currentColor.r, currentColor.g, currentColor.b, 1);
    }

    public float GetAlpha ()
    {
        return sprite.color.a;
    }

    public void SetAlpha (float alpha)
    {
        Color currentColor = sprite.color;
        sprite.color = new Color(currentColor.r, currentColor.g, currentColor.b, alpha);
    }

    /// <summary>
    /// Unity calls this only when one of the colliders is a trigger and a Rigidbody2D is involved;
    /// repeated hits start overlapping fades, each restarting at 0.35.
    /// </summary>
    void OnTriggerEnter2D (Collider2D c)
    {
        if (c.tag == "FadeOutTag")
        {
            
        }
        if (c.tag == "FadeInTag")
        {
            if (canFade == true)
            {
                FadeIn1();
            }
        }
    }

    public bool GetFadingFlag ()
    {
        return canFade;
    }

    public void SetFadingFlag (bool value)
    {
        canFade = value;
    }

}
