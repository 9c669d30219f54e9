using UnityEngine;

public class OpacityScript : MonoBehaviour
{
    void Awake()
    {

    }
}
