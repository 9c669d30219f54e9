// Stand-in for the uCPf colour picker add-on: ColorEvent, the picker's change event.
using System;
using UnityEngine;
using UnityEngine.Events;

namespace uCPf
{
    [Serializable]
    public class ColorEvent : UnityEvent<Color>
    {
    }
}
