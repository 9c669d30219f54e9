/*
 * Holds a serialized influencer category and one or two speed values for an object, exposed
 * through GetSpeed and GetInfluencerType.
 */
using UnityEngine;

public class SpeedInfluencer : MonoBehaviour
{
    [SerializeField]
    private InfluencerType influencerType;

    [SerializeField]
    private bool isChoice;

    [SerializeField]
    private float speedOption1;

    [SerializeField]
    private float speedOption2;

    /// <summary>
    /// When isChoice is false, choiceCondition is ignored and speedOption1 is returned. Otherwise
    /// true picks speedOption1 and false picks speedOption2.
    /// </summary>
    public float GetSpeed(bool choiceCondition = true)
    {
        return !isChoice ? speedOption1 : (choiceCondition ? speedOption1 : speedOption2);
    }

    public InfluencerType GetInfluencerType()
    {
        return influencerType;
    }

    public enum InfluencerType
    {
        SpeedBooster, SpeedUpBattery, SlowDownBattery, ForwardBooster
    }
}
