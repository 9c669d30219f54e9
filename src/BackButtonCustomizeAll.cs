/*
 * Swaps the current canvas for a main menu prefab from Resources. Orientation 0 loads the portrait
 * canvas and forces portrait; any other value loads the landscape canvas.
 */
using UnityEngine;

public class BackButtonCustomizeAll : MonoBehaviour {

	public GameObject MAINCANVASgameObject;
	
	public void BackButton()
	{
		if(PlayerPrefs.GetInt("orientation") == 0)
		{
			Destroy (MAINCANVASgameObject);
			GameObject prefab1 = Resources.Load ("maincanvas") as GameObject;
			// Destroy takes effect at frame end, after this Instantiate.
			Instantiate (prefab1, new Vector3 (0f, 1.1f, -3.9f), transform.rotation);
			Screen.orientation = ScreenOrientation.Portrait;
		}
		else
		{
			Destroy (MAINCANVASgameObject);
			GameObject prefab1 = Resources.Load ("mainlandscapecanvas") as GameObject;
			Instantiate (prefab1, new Vector3 (0f, 1.1f, -3.9f), transform.rotation);
		}
	}
}
