/*
 * Deactivates its own GameObject at Awake whenever Multiplayer.isMultiplayer is set.
 */
using UnityEngine;

public class multiplayerCheck : MonoBehaviour
{
    void Awake()
    {
        if(Multiplayer.isMultiplayer)
        {
            gameObject.SetActive(false);
        }
    }
}
