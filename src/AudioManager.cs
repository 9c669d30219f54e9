using UnityEngine;

/// <summary>
/// Plays the song previews of the music selection menu. It lives on the manager root, so a preview
/// is not cut off by its own menu.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioManager : ManagerBehaviour<AudioManager>
{
    private AudioSource audioSource;

    public void Play(AudioClip clip, bool loop)
    {
        AudioSource source = GetAudioSource();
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
        GetAudioSource().Stop();
    }

    private AudioSource GetAudioSource()
    {
        if (audioSource == null)
        {
            audioSource = GetComponent<AudioSource>();
            if (audioSource == null)
            {
                audioSource = gameObject.AddComponent<AudioSource>();
            }
        }
        return audioSource;
    }
}
