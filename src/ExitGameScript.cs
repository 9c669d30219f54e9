/*
 * Marks a quit prompt as open while it exists; both buttons clear the static flag and destroy it,
 * and yes also quits.
 */
using UnityEngine;

public class ExitGameScript : MonoBehaviour {

    public GameObject A;
    public GameObject B;
    public static bool inExit = false;

    void Awake ()
    {
        inExit = true;
	}

    public void YesButton ()
    {
        inExit = false;

        Destroy(gameObject);

        Application.Quit();
    }

    public void NoButton ()
    {
        inExit = false;
        Destroy(gameObject);
	}

}
