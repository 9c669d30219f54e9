/*
 * Tints the trail's material through its _TintColor property with one of ten inspector colours
 * chosen by the saved CurrentSpaceship index. The class has no Unity event methods, so the tint
 * changes only when SetTrailColor is called.
 */
using UnityEngine;

public class TrailRenderColor : MonoBehaviour
{
    public TrailRenderer myTrail;
    private Color nColor;

    /// <summary>
    /// Indexed by CurrentSpaceship: color00 for 0 through color09 for 9; every slot defaults to red
    /// until set in the inspector.
    /// </summary>
    public Color color00 = Color.red;
    public Color color01 = Color.red;
    public Color color02 = Color.red;
    public Color color03 = Color.red;
    public Color color04 = Color.red;
    public Color color05 = Color.red;
    public Color color06 = Color.red;
    public Color color07 = Color.red;
    public Color color08 = Color.red;
    public Color color09 = Color.red;

    public void SetTrailColor()
    {

        // A missing key reads as 0 and selects color00; any value outside 0 to 9 matches no branch
        // and leaves the current tint as it was.
        if (PlayerPrefs.GetInt("CurrentSpaceship") == 0)
        {
            myTrail.material.SetColor("_TintColor", color00);

        }
        else if (PlayerPrefs.GetInt("CurrentSpaceship") == 1)
        {
            myTrail.material.SetColor("_TintColor", color01);
        }
        else if (PlayerPrefs.GetInt("CurrentSpaceship") == 2)
        {
            myTrail.material.SetColor("_TintColor", color02);
        }
        else if (PlayerPrefs.GetInt("CurrentSpaceship") == 3)
        {
            myTrail.material.SetColor("_TintColor", color03);
        }
        else if (PlayerPrefs.GetInt("CurrentSpaceship") == 4)
        {
            myTrail.material.SetColor("_TintColor", color04);
        }
        else if (PlayerPrefs.GetInt("CurrentSpaceship") == 5)
        {
            myTrail.material.SetColor("_TintColor", color05);
        }
        else if (PlayerPrefs.GetInt("CurrentSpaceship") == 6)
        {
            myTrail.material.SetColor("_TintColor", color06);
        }
        else if (PlayerPrefs.GetInt("CurrentSpaceship") == 7)
        {
            myTrail.material.SetColor("_TintColor", color07);
        }
        else if (PlayerPrefs.GetInt("CurrentSpaceship") == 8)
        {
            myTrail.material.SetColor("_TintColor", color08);
        }
        else if (PlayerPrefs.GetInt("CurrentSpaceship") == 9)
        {
            myTrail.material.SetColor("_TintColor", color09);
        }
    }
}
