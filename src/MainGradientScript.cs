using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each public method swaps the Image sprite to one preset and does nothing else, so they can be
/// called in any order.
/// </summary>
public class MainGradientScript : MonoBehaviour
{
    public Sprite blueSprite;
    public Sprite greenSprite;
    public Sprite yellowSprite;
    public Sprite redSprite;
    public Sprite purpleSprite;
    public Sprite aquaSprite;
    public Sprite whiteSprite;
    public Sprite allBlueSprite;
    public Sprite allBlueSprite02;
    public Sprite greenAquaSprite02;
    public Sprite bluePinkSprite02;

    /// <summary>
    /// Holds an Image despite its name. It is fetched in Awake, so a call made before Awake would
    /// find it null.
    /// </summary>
    private Image spriteRenderer;

    void Awake()
    {
        spriteRenderer = GetComponent<Image>();
    }
    public void AllBlueGradient02()
    {
        spriteRenderer.sprite = allBlueSprite02;
    }

    public void GreenAquaGradient02()
    {
        spriteRenderer.sprite = greenAquaSprite02;
    }

    public void BluePinkGradient02()
    {
        spriteRenderer.sprite = bluePinkSprite02;
    }

    public void AllBlueGradient()
    {
        spriteRenderer.sprite = allBlueSprite;
    }

    public void BlueGradient()
    {
        spriteRenderer.sprite = blueSprite;
    }

    public void GreenGradient()
    {
        spriteRenderer.sprite = greenSprite;
    }

    public void YellowGradient()
    {
        spriteRenderer.sprite = yellowSprite;
    }

    public void RedGradient()
    {
        spriteRenderer.sprite = redSprite;
    }

    public void PurpleGradient()
    {
        spriteRenderer.sprite = purpleSprite;
    }

    public void WhiteGradient()
    {
        spriteRenderer.sprite = whiteSprite;
    }

    public void AquaGradient()
    {
        spriteRenderer.sprite = aquaSprite;
    }
}
