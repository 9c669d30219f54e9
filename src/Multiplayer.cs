using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Spawns the networked character when a level loads in multiplayer mode.
/// </summary>
public class Multiplayer : MonoBehaviour
{
    //Let other classes know multiplayer is activel and get single player gameobject
    public static bool isMultiplayer = false;
    private GameObject singlePlayerObject;

    //Prefabs
    public GameObject multiPlayerGO;
    public GameObject smokeCloud;

    //Instantiating object in level
    void Awake ()
    {
        // The flag is static, so it outlives scene loads and must be set before the level loads.
        if(isMultiplayer)
        {
            Debug.Log("Starting Level");
            // The prefab is found by name, so "DashMultiPlayer" must exist in a Resources folder
            // under that exact name.
            PhotonNetwork.Instantiate("DashMultiPlayer", new Vector3(-2.1f, 3.5f, 0f), Quaternion.identity, 0);
        }
    }

    public static void setMultiplayer()
    {
        isMultiplayer = true;
    }
}
