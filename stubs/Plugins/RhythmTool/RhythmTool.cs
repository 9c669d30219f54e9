// Stand-in for the RhythmTool add-on: analyses a song's samples into frames with onsets, plays it through the object's AudioSource and announces each onset it passes on the object's RhythmEventProvider (plain working replacement).
using UnityEngine;

public class RhythmTool : MonoBehaviour
{
    private const int frameSize = 1024;
    private const int averageFrames = 43;

    private AudioSource audioSource;
    private AudioClip song;
    private float frameLength;
    private bool[] onsets;
    private bool readySent;
    private bool playing;
    private bool paused;
    private int announcedFrame;

    public bool songLoaded { get; private set; }

    public int totalFrames { get; private set; }

    public int currentFrame { get; private set; }

    public void NewSong(AudioClip audioClip)
    {
        Stop();
        song = audioClip;
        songLoaded = false;
        readySent = false;
        Analyze();
        songLoaded = true;
    }

    // Energy of each 1024-sample frame against the average of the frames before it: a frame
    // clearly louder than its last second is an onset.
    private void Analyze()
    {
        int channels = Mathf.Max(1, song.channels);
        float[] samples = new float[song.samples * channels];
        song.GetData(samples, 0);
        totalFrames = song.samples / frameSize;
        frameLength = (float)frameSize / Mathf.Max(1, song.frequency);
        onsets = new bool[totalFrames];
        float[] energy = new float[totalFrames];
        for (int f = 0; f < totalFrames; f++)
        {
            float sum = 0f;
            for (int i = f * frameSize * channels; i < (f + 1) * frameSize * channels; i++)
            {
                sum += samples[i] * samples[i];
            }
            energy[f] = sum / (frameSize * channels);
            int from = Mathf.Max(0, f - averageFrames);
            float average = 0f;
            for (int p = from; p < f; p++)
            {
                average += energy[p];
            }
            average = f > from ? average / (f - from) : 0f;
            // A beat is the first frame of a rise, so one click gives one onset.
            onsets[f] = energy[f] > 1.5f * average && energy[f] > 0.0001f && (f == 0 || !onsets[f - 1]);
        }
        currentFrame = 0;
    }

    public void Play()
    {
        if (!songLoaded)
        {
            return;
        }
        AudioSource source = Source();
        if (source.clip != song)
        {
            source.clip = song;
        }
        if (paused)
        {
            source.UnPause();
        }
        else
        {
            source.Play();
        }
        playing = true;
        paused = false;
    }

    public void Pause()
    {
        if (playing)
        {
            Source().Pause();
            playing = false;
            paused = true;
        }
    }

    public void Stop()
    {
        if (song != null)
        {
            Source().Stop();
        }
        playing = false;
        paused = false;
        currentFrame = 0;
        announcedFrame = -1;
    }

    // The onsets between the last frame announced and this one, in order.
    private void Announce(int frame)
    {
        RhythmEventProvider provider = GetComponent<RhythmEventProvider>();
        for (int f = announcedFrame + 1; f <= frame; f++)
        {
            if (onsets[f] && provider != null)
            {
                provider.onOnset.Invoke(f);
            }
        }
        announcedFrame = Mathf.Max(announcedFrame, frame);
    }

    private AudioSource Source()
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

    private void Update()
    {
        if (songLoaded && !readySent)
        {
            readySent = true;
            SendMessage("OnReadyToPlay", SendMessageOptions.DontRequireReceiver);
        }
        if (playing)
        {
            AudioSource source = Source();
            currentFrame = Mathf.Min(totalFrames, (int)(source.time / frameLength));
            Announce(Mathf.Min(currentFrame, totalFrames - 1));
            if (!source.isPlaying || currentFrame >= totalFrames)
            {
                playing = false;
                currentFrame = totalFrames;
                SendMessage("OnEndOfSong", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
