/*
 * Plays menu sound effects: each public method plays one assigned clip through the AudioSource on
 * the same GameObject using PlayOneShot, so repeated calls overlap instead of cutting each other
 * off. MainMenuButtonScript calls NewUnlockSound. The methods take no arguments, so they can be
 * wired directly to UI button events. The GameObject needs an AudioSource attached.
 */
using UnityEngine;
/*
Summary: Controls all sound FX in the main menu
*/
public class PlaySoundsSlow : MonoBehaviour
{
    public AudioClip newUnlock;
    public AudioClip deathSound;
    public AudioClip buttonSound00;
    public AudioClip buttonSound01;
    public AudioClip buttonSound02;
    public AudioClip buttonSound03;
    public AudioClip buttonSound04;
    public AudioClip buttonSound05;

    public void ButtonSound00 ()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound00);
    }

    public void ButtonSound01()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound01);
    }

    public void ButtonSound02()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound02);
    }

    public void ButtonSound03()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound03);
    }

    public void ButtonSound04()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound04);
    }

    public void ButtonSound05()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound05);
    }

    public void NewUnlockSound()
    {
        GetComponent<AudioSource>().PlayOneShot(newUnlock);
    }

    public void DeathSound()
    {
        GetComponent<AudioSource>().PlayOneShot(deathSound);
    }
}
