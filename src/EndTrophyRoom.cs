/*
 * Raises the static trophyBool flag on start and loads build-index-1 scene when a Player-tagged
 * collider enters the trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndTrophyRoom : MonoBehaviour {

    public static bool trophyBool = false;

	// Use this for initialization
	void Start () {
        trophyBool = true;
	}

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "Player")
        {
            SceneManager.LoadScene(1);
        }
    }
}
