/*
 * Defines a component whose Start method runs no code at all.
 */
using UnityEngine;

public class RemoveBackground : MonoBehaviour {

	void Start () {
     }
}
