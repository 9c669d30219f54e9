using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity still invokes the empty Update every frame while enabled.
/// </summary>
public class TranslateFullVersion : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
