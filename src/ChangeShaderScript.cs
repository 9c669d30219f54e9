/*
 * On Awake, puts shader1 on this object's renderer material.
 */
using UnityEngine;

public class ChangeShaderScript : MonoBehaviour {

	public Shader shader1;
	public Renderer rend;
	
	void Awake()
	{
		rend = GetComponent<Renderer>();
		rend.material.shader = shader1;
	}
}
