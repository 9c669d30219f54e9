using UnityEngine;

/// <summary>
/// Volume of the music object. MusicTurnOn applies the saved SetVolume and the mute state,
/// MusicTurnOff silences the music on a death, and ChangeVolume lets the options menu play the
/// step it shows before the step is saved.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class MusicOff : MonoBehaviour
{

    /// <summary>
    /// OptionsScript.volumeInt 0 to 4 (shown as -2 to +2).
    /// </summary>
    static readonly float[] stepVolumes = { 0.1f, 0.3f, 0.5f, 0.75f, 1f };

    /// <summary>
    /// Out-of-range steps keep the current volume.
    /// </summary>
    public void ChangeVolume()
    {
        if (OptionsScript.volumeInt >= 0 && OptionsScript.volumeInt <= 4)
        {
            GetComponent<AudioSource>().volume = stepVolumes[OptionsScript.volumeInt];
        }
    }

    public void MusicTurnOff()
    {
        GetComponent<AudioSource>().volume = 0f;
    }

    /// <summary>
    /// Saved levels map as in UpdateSetVolume: 4→0.1, 3→0.3, 0→0.5, 1→0.75 and 2→1; other values
    /// keep the current volume. A saved mute of 1 keeps the music silent.
    /// </summary>
    public void MusicTurnOn()
    {
        AudioSource music = GetComponent<AudioSource>();

        if (PlayerPrefs.GetInt("mute") == 1)
        {
            music.volume = 0f;
            return;
        }

        if (PlayerPrefs.GetInt("SetVolume") == 4)
        {
            music.volume = 0.1f;
        }

        if (PlayerPrefs.GetInt("SetVolume") == 3)
        {
            music.volume = 0.3f;
        }

        if (PlayerPrefs.GetInt("SetVolume") == 0)
        {
            music.volume = 0.5f;
        }

        if (PlayerPrefs.GetInt("SetVolume") == 1)
        {
            music.volume = 0.75f;
        }

        if (PlayerPrefs.GetInt("SetVolume") == 2)
        {
            music.volume = 1f;
        }
    }
}
