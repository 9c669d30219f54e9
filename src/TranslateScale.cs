/*
 * Has empty Start and Update methods, so it changes nothing at runtime.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateScale : MonoBehaviour
{
	void Start ()
	{
        
	}
    void Update ()
	{
        
	}
}
