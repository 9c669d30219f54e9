/*
 * Holds a Text reference, but its empty Start never touches it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTopSpikesAnimation : MonoBehaviour
{
    public Text txt;
    void Start()
    {
        
    }
}
