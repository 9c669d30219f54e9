using UnityEngine;

/// <summary>
/// Plays the song previews of the music selection menu. It lives on the manager root, so a preview
/// is not cut off by its own menu.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioManager : ManagerBehaviour<AudioManager>
{
    public void Play(AudioClip clip, bool loop)
    {
        AudioSource source = GetComponent<AudioSource>();
        source.clip = clip;
        source.loop = loop;
        // A null clip leaves the manager silent.
        if (clip != null)
        {
            source.Play();
        }
    }

    public void Stop()
    {
        GetComponent<AudioSource>().Stop();
    }
}
