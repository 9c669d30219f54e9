/*
 * Picks and plays the music clip on this object's AudioSource when it awakens. In practice mode it
 * loops one of six practice clips chosen by the CurrentPracticeSong preference, or a random one
 * when that value is 6. Outside practice it only assigns originalMusic.
 */
using UnityEngine;

/// <summary>
/// Guarantees that an AudioSource exists, which every GetComponent&lt;AudioSource&gt;() call below
/// relies on.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class PracticeMusic : MonoBehaviour
{
    public AudioSource thisAudioSource;

    public AudioClip originalMusic;
    public AudioClip practice01;
    public AudioClip practice02;
    public AudioClip practice03;
    public AudioClip practice04;
    public AudioClip practice05;
    public AudioClip practice06;
    private int randomInt;

    void Awake()
    {
        InitializeAudio();
    }

    public void InitializeAudio()
    {
        if (DashPlayer.inPractice)
        {
            // Loop is set on thisAudioSource, which is the same source the clips go to only if the
            // inspector field points at this object's AudioSource.
            thisAudioSource.loop = true;

            if (PlayerPrefs.GetInt("CurrentPracticeSong") == 0)
            {
                GetComponent<AudioSource>().clip = practice01;
            }

            if (PlayerPrefs.GetInt("CurrentPracticeSong") == 1)
            {
                GetComponent<AudioSource>().clip = practice02;
            }

            if (PlayerPrefs.GetInt("CurrentPracticeSong") == 2)
            {
                GetComponent<AudioSource>().clip = practice03;
            }

            if (PlayerPrefs.GetInt("CurrentPracticeSong") == 3)
            {
                GetComponent<AudioSource>().clip = practice04;
            }

            if (PlayerPrefs.GetInt("CurrentPracticeSong") == 4)
            {
                GetComponent<AudioSource>().clip = practice05;
            }

            if (PlayerPrefs.GetInt("CurrentPracticeSong") == 5)
            {
                GetComponent<AudioSource>().clip = practice06;
            }

            // Random.Range with int arguments excludes the upper bound, so randomInt is 0 to 5 and
            // each of the six clips is equally likely; for example, 3 selects practice04.
            if (PlayerPrefs.GetInt("CurrentPracticeSong") == 6)
            {
                randomInt = Random.Range(0, 6);
                if (randomInt == 0)
                {
                    GetComponent<AudioSource>().clip = practice01;
                }

                else if (randomInt == 1)
                {
                    GetComponent<AudioSource>().clip = practice02;
                }

                else if (randomInt == 2)
                {
                    GetComponent<AudioSource>().clip = practice03;
                }

                else if (randomInt == 3)
                {
                    GetComponent<AudioSource>().clip = practice04;
                }

                else if (randomInt == 4)
                {
                    GetComponent<AudioSource>().clip = practice05;
                }

                else if (randomInt == 5)
                {
                    GetComponent<AudioSource>().clip = practice06;
                }
            }

            // Any CurrentPracticeSong value outside 0 to 6 leaves the clip already on the source
            // and still plays it.
            GetComponent<AudioSource>().Play();
        }

        else
        {
            // There is no Play call here, so this clip only sounds once something else starts the
            // source.
            GetComponent<AudioSource>().clip = originalMusic;
        }
    }
}
