// Stand-in for the RhythmTool add-on: RhythmEventProvider, raising onOnset with the frame of each onset the song's playback passes.
using UnityEngine;
using UnityEngine.Events;

public class RhythmEventProvider : MonoBehaviour
{
    public class OnsetEvent : UnityEvent<int>
    {
    }

    public OnsetEvent onOnset = new OnsetEvent();
}
