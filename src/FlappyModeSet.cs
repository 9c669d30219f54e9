/*
 * Start and Update are empty, so this component changes nothing.
 */
using UnityEngine;

public class FlappyModeSet : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
