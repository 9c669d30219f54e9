/*
 * Swaps this object's Image among five sprites through public methods. Unlike ChangingGradient,
 * there is no practice check, so every call takes effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class GradientBackgroundChange : MonoBehaviour
{
    public Sprite blueTex;
    public Sprite greenTex;
    public Sprite yellowTex;
    public Sprite redTex;
    public Sprite purpleTex;

    private Image images;

    /// <summary>
    /// The Image is fetched in Awake, so the background methods must be called after it.
    /// </summary>
    void Awake()
    {
        images = gameObject.GetComponent<Image>();
    }

    public void BlueBackground()
    {
        images.sprite = blueTex;
    }

    public void GreenBackground()
    {
        images.sprite = greenTex;
    }

    public void YellowBackground()
    {
        images.sprite = yellowTex;
    }

    public void RedBackground()
    {
        images.sprite = redTex;
    }

    public void PurpleBackground()
    {
        images.sprite = purpleTex;
    }

}
