/*
 * Declares an empty MonoBehaviour with no fields or methods, adding no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CreateOrJoinARoom : MonoBehaviour
{
    
}
