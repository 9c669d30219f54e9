/*
 * Runs the customize menu screen. Each action destroys the current canvas and then instantiates
 * another Resources prefab at the same fixed position and with this object's rotation. Start shows
 * gamepad hints when any joystick is reported. It also asks the server manager about new featured
 * levels and toggles an icon from the callback. Update maps the A, B, X and Y presses to the same
 * actions as the on-screen buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public class CustomizeMainMenu : MonoBehaviour {

	/// <summary>
	/// Canvas destroyed on every screen switch, before its replacement is instantiated.
	/// </summary>
	public GameObject MAINCANVASgameObject;

	public GameObject A;
	public GameObject B;
	public GameObject X;
	public GameObject Y;
	public GameObject LeftBumper;

	public GameObject newFeaturedIcon;
	
	void Start()
	{
		if (Input.GetJoystickNames().Length > 0)
		{
			A.SetActive(true);
			B.SetActive(true);
			X.SetActive(true);
			Y.SetActive(true);
		}

		// The reply arrives in ToggleNewFeaturedIconDisplay, which uses only the bool.
		ManagerBehaviour<ServerManager>.Instance.CheckForNewFeaturedLevels(new System.Action<bool, List<int>>(ToggleNewFeaturedIconDisplay));
	}
	
	public void CustomizeExtras()
	{
		Destroy (MAINCANVASgameObject);
		GameObject prefab1 = Resources.Load ("characterextraslandscape") as GameObject;
		Instantiate (prefab1, new Vector3 (0f, 1.1f, -3.9f), transform.rotation);
	}
	
	public void CustomizeTextures()
	{
		Destroy (MAINCANVASgameObject);
		GameObject prefab1 = Resources.Load ("charactertexturecustomizelandscape") as GameObject;
		Instantiate (prefab1, new Vector3 (0f, 1.1f, -3.9f), transform.rotation);
	}

	public void LevelEditor()
	{
		Destroy (MAINCANVASgameObject);
		GameObject prefab1 = Resources.Load ("leveleditormainmenu") as GameObject;
		Instantiate (prefab1, new Vector3 (0f, 1.1f, -3.9f), transform.rotation);
	}
	
	public void BackButton()
	{
		// Orientation 0 returns to the portrait main canvas and forces portrait; any other value
		// loads the landscape canvas and leaves the orientation as it is.
		if(PlayerPrefs.GetInt("orientation") == 0)
		{
			Destroy (MAINCANVASgameObject);
			GameObject prefab1 = Resources.Load ("maincanvas") as GameObject;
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

	/// <summary>
	/// The converted ID list is ignored here.
	/// </summary>
	private void ToggleNewFeaturedIconDisplay(bool newFeaturedLevels, List<int> convertedIDs)
	{
		newFeaturedIcon.SetActive(newFeaturedLevels);
	}
	
	void Update()
	{
		// The joystick count is rechecked every frame, so a pad connected later still drives the
		// menu, but the hints set in Start stay as they were.
		if(Input.GetJoystickNames().Length > 0)
		{
			// B and A are skipped while ExitGameScript.inExit is true; X and Y are not gated by
			// it.
			if(Input.GetButtonDown("BButton") && !ExitGameScript.inExit)
			{
				BackButton ();
			}
			if(Input.GetButtonDown("AButton") && !ExitGameScript.inExit)
			{
				LevelEditor ();
			}
			if(Input.GetButtonDown("XButton"))
			{
				CustomizeExtras();
			}
			if(Input.GetButtonDown("YButton") )
			{
				CustomizeTextures();
			}
		}
	}
}
