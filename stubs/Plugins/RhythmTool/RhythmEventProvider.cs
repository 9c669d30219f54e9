// Stand-in for the RhythmTool add-on: RhythmEventProvider (type only).
using UnityEngine;

public class RhythmEventProvider : MonoBehaviour
{
}
