using UnityEngine;

public class CustomizeScript : MonoBehaviour {

    public GameObject BOARDSgameObject;
    public GameObject JETPACKSgameObject;
    public GameObject COLORSgameObject;
    public GameObject HATSgameObject;
    

    /// <summary>
    /// Each method steps a static index through 0 to 11 and wraps 11 back to 0, giving 12 choices
    /// per category.
    /// </summary>
    public void CustomizeBoard()
    {
        // Only exactly 11 wraps; a value above 11 set elsewhere keeps incrementing.
        if (BoardsImage.skinNumber == 11)
        {
            BoardsImage.skinNumber = 0;
        }
        else
        {
            BoardsImage.skinNumber++;
        }

        // The index is static, so every BoardsImage instance sees the same choice.
        BOARDSgameObject.GetComponent<BoardsImage>().ChangeCustomize();
    }

    public void CustomizeJetpack()
    {
        if (JetpacksImage.skinNumber == 11)
        {
            JetpacksImage.skinNumber = 0;
        }
        else
        {
            JetpacksImage.skinNumber++;
        }

        JETPACKSgameObject.GetComponent<JetpacksImage>().ChangeCustomize();
    }

    public void CustomizeColor()
    {
        if (ColorsImage.skinNumber == 11)
        {
            ColorsImage.skinNumber = 0;
        }
        else
        {
            ColorsImage.skinNumber++;
        }

        COLORSgameObject.GetComponent<ColorsImage>().ChangeCustomize();
    }

    public void CustomizeHat()
    {
        if (HatsImage.skinNumber == 11)
        {
            HatsImage.skinNumber = 0;
        }
        else
        {
            HatsImage.skinNumber++;
        }

        HATSgameObject.GetComponent<HatsImage>().ChangeCustomize();
    }
}
