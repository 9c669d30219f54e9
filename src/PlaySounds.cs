/*
 * Plays sound effects as one-shots on this object's AudioSource, so they overlap rather than cut
 * each other off. Slot machine, point and death play at volume scale 0.3, new highscore at 0.7,
 * and click, not-unlocked and beginning at the default 1. Each call looks up the AudioSource
 * again, so the object must carry one.
 */
using UnityEngine;

public class PlaySounds : MonoBehaviour
{
    public AudioClip slotMachineSound;
    public AudioClip beginningSound;
    public AudioClip newHighscore;
    public AudioClip pointSound;
    public AudioClip deathSound;
    public AudioClip clickSound;
    public AudioClip notUnlockedSound;

    public void SlotMachineSound()
    {
        GetComponent<AudioSource>().PlayOneShot(slotMachineSound, 0.3f);
    }

    public void ClickSound()
    {
        GetComponent<AudioSource>().PlayOneShot(clickSound);
    }

    public void NotUnlockedSound()
    {
        GetComponent<AudioSource>().PlayOneShot(notUnlockedSound);
    }

    public void BeginningSound()
    {
        GetComponent<AudioSource>().PlayOneShot(beginningSound);
    }

    public void NewHighscoreSound()
    {
        GetComponent<AudioSource>().PlayOneShot(newHighscore, 0.7f);
    }

    public void PointSound()
    {
        GetComponent<AudioSource>().PlayOneShot(pointSound, 0.3f);
    }

    public void DeathSound()
    {
        GetComponent<AudioSource>().PlayOneShot(deathSound, 0.3f);
    }
}
