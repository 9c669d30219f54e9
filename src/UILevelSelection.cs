/*
 * Component with no behaviour; its Start method is empty.
 */
using UnityEngine;

public class UILevelSelection : MonoBehaviour
{
    private void Start()
    {
    }
}
