// Stand-in for the uCPf colour picker add-on: GradationRect, a picker part (type only).
using UnityEngine;

namespace uCPf
{
    public class GradationRect : MonoBehaviour
    {
    }
}
