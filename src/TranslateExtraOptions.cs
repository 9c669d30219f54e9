using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity still calls the empty Update every frame while enabled.
/// </summary>
public class TranslateExtraOptions : MonoBehaviour
{
    public Text txt;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

}
