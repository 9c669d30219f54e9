/*
 * SetParent with false keeps the local values, so the spawned NEWBEST object sits at (0,0,0)
 * relative to MainCanvas.
 */
using UnityEngine;

public class Level1NewBest : MonoBehaviour
{
	public void NewBestFunc()
	{
		GameObject original = Resources.Load("NEWBEST") as GameObject;
		GameObject gameObject = Object.Instantiate<GameObject>(original, new Vector3(0f, 0f, 0f), base.transform.rotation);
		gameObject.transform.SetParent(this.MainCanvas.transform, false);
	}

	public GameObject MainCanvas;
}
