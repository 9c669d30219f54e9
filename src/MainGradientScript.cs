/*
 * Lets other code choose which of eleven assigned sprites this object's Image shows, with one
 * public method per sprite. No method checks practice mode or any other state, so the last call
 * made wins.
 */
using UnityEngine;
using UnityEngine.UI;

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
    /// It is fetched in Awake, so a call made before Awake would find it null.
    /// </summary>
    private Image image;

    /// <summary>
    /// GetComponent finds the Image on this same object, so with no Image present every method
    /// below would fail.
    /// </summary>
    void Awake()
    {
        image = GetComponent<Image>();
    }
    /// <summary>
    /// AllBlueGradient02 and AllBlueGradient set different fields, so each needs its own sprite
    /// assigned in the inspector.
    /// </summary>
    public void AllBlueGradient02()
    {
        image.sprite = allBlueSprite02;
    }

    public void GreenAquaGradient02()
    {
        image.sprite = greenAquaSprite02;
    }

    public void BluePinkGradient02()
    {
        image.sprite = bluePinkSprite02;
    }

    /// <summary>
    /// This method and the 02 variants write the same Image, so calling one replaces whatever
    /// sprite the other set.
    /// </summary>
    public void AllBlueGradient()
    {
        image.sprite = allBlueSprite;
    }

    public void BlueGradient()
    {
        image.sprite = blueSprite;
    }

    public void GreenGradient()
    {
        image.sprite = greenSprite;
    }

    public void YellowGradient()
    {
        image.sprite = yellowSprite;
    }

    public void RedGradient()
    {
        image.sprite = redSprite;
    }

    public void PurpleGradient()
    {
        image.sprite = purpleSprite;
    }

    public void WhiteGradient()
    {
        image.sprite = whiteSprite;
    }

    public void AquaGradient()
    {
        image.sprite = aquaSprite;
    }
}
