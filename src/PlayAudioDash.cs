using UnityEngine;

/// <summary>
/// Sound effects of a level, on the "PLAY AUDIO" object: awards and keys on the complete screens,
/// power-ups and the death. PlayOneShot lets clips overlap instead of cutting each other off, and
/// leaves the source's own clip (the victory song) alone.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class PlayAudioDash : MonoBehaviour
{
    public AudioClip awardSound;
    public AudioClip coinSound;
    public AudioClip powerUpSound;
    public AudioClip deathSound;

    public void PlayAwardSound()
    {
        GetComponent<AudioSource>().PlayOneShot(awardSound);
    }

    public void PlayCoinSound()
    {
        GetComponent<AudioSource>().PlayOneShot(coinSound);
    }

    public void PlayPowerUp()
    {
        GetComponent<AudioSource>().PlayOneShot(powerUpSound, 0.7f);
    }

    public void PlayDeathSound()
    {
        GetComponent<AudioSource>().PlayOneShot(deathSound, 0.3f);
    }
}
