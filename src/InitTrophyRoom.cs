/*
 * Calls normalFunc on the player's DashPlayer at start and, while the saved Unlock27 flag is 0,
 * runs a one-off reward: a sound, a canvas prefab, saved unlock counters and a Steam achievement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Steamworks;

public class InitTrophyRoom : MonoBehaviour
{
    public AudioSource audioSource;
    public GameObject MAINCANVASgameObject;
    public GameObject PLAYERgameObject;

    // Use this for initialization
    void Start()
    {
        PLAYERgameObject.GetComponent<DashPlayer>().normalFunc();

        //unlock effect
        if (PlayerPrefs.GetInt("Unlock27") == 0)
        {
            StartCoroutine(trophyEnum());
        }
    }

    IEnumerator trophyEnum()
    {
        yield return new WaitForSeconds(0.2f);
        audioSource.Play();
        GameObject prefab = Resources.Load("Unlocks/Unlock27") as GameObject;
        GameObject instance = Instantiate(prefab, new Vector3(-717, 1.1f, -3.9f), transform.rotation);
        // With false, the spawn vector becomes the prefab's local position within the canvas.
        instance.transform.SetParent(MAINCANVASgameObject.transform, false);
        // Setting the flag stops later scene loads from repeating the reward and the counter
        // increment.
        PlayerPrefs.SetInt("Unlock27", 1);
        PlayerPrefs.SetInt("CharactersUnlocked", (PlayerPrefs.GetInt("CharactersUnlocked") + 1));
        SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_6");
        SteamUserStats.StoreStats();
    }
}
