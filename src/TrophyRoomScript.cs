/*
 * On Awake, puts the player into normal mode through its DashPlayer component.
 */
using UnityEngine;

public class TrophyRoomScript : MonoBehaviour
{
    public GameObject PLAYERgameObject;

    void Awake()
    {
        PLAYERgameObject.GetComponent<DashPlayer>().normalFunc();
    }
}
