using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each parameterless public method can be wired to a UI event and sets thisImage to one serialized
/// sprite.
/// </summary>
public class ChangeLevelImage : MonoBehaviour {

    public Image thisImage;

    /// <summary>
    /// Used only by LevelComingSoonImage.
    /// </summary>
    public Sprite comingSoonImage;

    /// <summary>
    /// The LevelN method assigns field levelN. A null field makes Unity UI draw a plain untextured
    /// rectangle.
    /// </summary>
    public Sprite level1;
    public Sprite level2;
    public Sprite level3;
    public Sprite level4;
    public Sprite level5;
    public Sprite level6;
    public Sprite level7;
    public Sprite level8;
    public Sprite level9;
    public Sprite level10;
    public Sprite level11;
    public Sprite level12;
    public Sprite level13;
    public Sprite level14;
    public Sprite level15;
    public Sprite level16;
    public Sprite level17;
    public Sprite level18;
    public Sprite level19;
    public Sprite level20;


    public void LevelComingSoonImage()
    {
        thisImage.sprite = comingSoonImage;
    }


    /// <summary>
    /// Inspector event bindings store the method name, so renaming a method breaks its binding.
    /// </summary>
    public void Level1Image()
    {
        thisImage.sprite = level1;
    }

    public void Level2Image()
    {
        thisImage.sprite = level2;
    }

    public void Level3Image()
    {
        thisImage.sprite = level3;
    }

    public void Level4Image()
    {
        thisImage.sprite = level4;
    }

    public void Level5Image()
    {
        thisImage.sprite = level5;
    }

    public void Level6Image()
    {
        thisImage.sprite = level6;
    }

    public void Level7Image()
    {
        thisImage.sprite = level7;
    }

    public void Level8Image()
    {
        thisImage.sprite = level8;
    }

    public void Level9Image()
    {
        thisImage.sprite = level9;
    }

    public void Level10Image()
    {
        thisImage.sprite = level10;
    }

    public void Level11Image()
    {
        thisImage.sprite = level11;
    }

    public void Level12Image()
    {
        thisImage.sprite = level12;
    }

    public void Level13Image()
    {
        thisImage.sprite = level13;
    }

    public void Level14Image()
    {
        thisImage.sprite = level14;
    }

    public void Level15Image()
    {
        thisImage.sprite = level15;
    }

    public void Level16Image()
    {
        thisImage.sprite = level16;
    }

    public void Level17Image()
    {
        thisImage.sprite = level17;
    }

    public void Level18Image()
    {
        thisImage.sprite = level18;
    }

    public void Level19Image()
    {
        thisImage.sprite = level19;
    }

    public void Level20Image()
    {
        thisImage.sprite = level20;
    }
}
