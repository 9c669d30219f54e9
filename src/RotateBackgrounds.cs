/*
 * Spins the object about its z-axis at speed degrees per second, direction chosen by
 * ColorChangeMat's white or black flag.
 */
using UnityEngine;

public class RotateBackgrounds : MonoBehaviour 
{
	public static float speed = 20f;
	

	void Awake() 
	{
		speed = 20f;
		
	
	}
	
	
	void Update() 
	{
		
		if (ColorChangeMat.whiteBool == true ) 
		{
			
			transform.Rotate(-Vector3.forward * Time.deltaTime * speed);
			
		}
		if (ColorChangeMat.blackBool == true) {
			
			transform.Rotate(Vector3.forward * Time.deltaTime * speed);
		}
		
	}
	
	
	
}
