// Stand-in for Unity Standard Assets: the Grayscale image effect (type only; the stand-in draws nothing).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Grayscale : MonoBehaviour
    {
    }
}
