/*
 * In Awake, sets musicPlayer's volume from the saved SetVolume level; MusicTurnOn is public so the
 * level can be reapplied.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class UpdateSetVolume : MonoBehaviour
{

    public AudioSource musicPlayer;

    void Awake()
    {
        MusicTurnOn();
    }

    public void MusicTurnOn()
    {

        // Level to volume: 4 gives 0.1, 3 gives 0.3, 0 gives 0.5, 1 gives 0.75, 2 gives 1; a
        // missing key reads as 0, so 0.5, and other values keep the current volume.
        if (PlayerPrefs.GetInt("SetVolume") == 4)
        {
            musicPlayer.volume = 0.1f;
        }

        if (PlayerPrefs.GetInt("SetVolume") == 3)
        {
            musicPlayer.volume = 0.3f;
        }

        if (PlayerPrefs.GetInt("SetVolume") == 0)
        {
            musicPlayer.volume = 0.5f;
        }

        if (PlayerPrefs.GetInt("SetVolume") == 1)
        {
            musicPlayer.volume = 0.75f;
        }

        if (PlayerPrefs.GetInt("SetVolume") == 2)
        {
            musicPlayer.volume = 1f;
        }
    }
}
