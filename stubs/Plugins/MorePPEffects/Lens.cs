// Stand-in for the MorePPEffects add-on: the Lens image effect (type only; the stand-in draws nothing).
using UnityEngine;

namespace MorePPEffects
{
    public class Lens : MonoBehaviour
    {
    }
}
