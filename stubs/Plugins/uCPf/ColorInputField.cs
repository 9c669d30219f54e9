// Stand-in for the uCPf colour picker add-on: ColorInputField, a picker part (type only).
using UnityEngine;

namespace uCPf
{
    public class ColorInputField : MonoBehaviour
    {
    }
}
