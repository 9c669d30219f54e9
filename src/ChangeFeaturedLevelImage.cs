using UnityEngine;
using UnityEngine.UI;

public class ChangeFeaturedLevelImage : MonoBehaviour {

    public Image thisImage;
    
    public Sprite spotlightSprite;
    
    public Sprite level1;
    public Sprite level2;
    public Sprite level3;
    public Sprite level4;
    public Sprite level5;
    public Sprite level6;
    public Sprite level7;

    /// <summary>
    /// Parameterless public methods can be bound to UI events. Each sets thisImage to one assigned
    /// field. An unassigned field gives a null sprite, which Unity UI draws as a plain rectangle.
    /// </summary>
    public void SpotlightImage()
    {
        thisImage.sprite = spotlightSprite;
    }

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
}
