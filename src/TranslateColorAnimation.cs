using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// txt is never written here, so the label keeps its scene text.
/// </summary>
public class TranslateColorAnimation : MonoBehaviour
{
    public Text txt;

    // Use this for initialization
    void Start()
    {
    }

}
