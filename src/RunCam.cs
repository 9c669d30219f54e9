/*
 * Advances the object's local position along its up vector 0.07 per physics step.
 */
using UnityEngine;

public class RunCam : MonoBehaviour
{

    private Transform myTransform;
	float camspeed = 0.07f;
    void Awake()
    {
        myTransform = transform;
    }
	void FixedUpdate()
 	{
          myTransform.localPosition += transform.up*camspeed;  
      }
}
