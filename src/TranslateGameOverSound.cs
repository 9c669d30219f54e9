using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets no text, and its empty Update still runs every frame while enabled.
/// </summary>
public class TranslateGameOverSound : MonoBehaviour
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
