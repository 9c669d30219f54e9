/*
 * Switches a menu between the dash panel and the speed booster panel. currentGameObject remembers
 * which panel is showing, so each Set method can hide that panel before it shows the other one.
 */
using UnityEngine;

public class MainUIScript : MonoBehaviour
{
    public GameObject DashObjects;
    public GameObject SpeedBoosterObjects;
    public GameObject SpeedBooster01and02;
    public GameObject SpeedBooster03and04;
    private int currentPage;
    private bool onSpeedBoosters;
    /// <summary>
    /// This is the panel shown now. Start sets it, so SetSpeedBoosters and SetDashObjects need
    /// Start to have run first.
    /// </summary>
    private GameObject currentGameObject;

    // Use this for initialization
    void Start()
    {
        this.currentPage = 0;
        currentGameObject = DashObjects;
        currentGameObject.SetActive(true);
    }

    public void LeftButton()
    {
    }

    public void RightButton()
    {
    }

    public void SetSpeedBoosters()
    {
        this.currentGameObject.SetActive(false);
        currentGameObject = SpeedBoosterObjects;
        this.onSpeedBoosters = true;
        this.currentGameObject.SetActive(true);
    }

    public void SetDashObjects()
    {
        this.currentGameObject.SetActive(false);
        currentGameObject = DashObjects;
        this.currentGameObject.SetActive(true);
    }
}
