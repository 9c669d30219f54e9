// Stand-in for the Unity engine UI: Toggle, which keeps isOn and raises onValueChanged (plain working replacement, not the engine).
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Toggle : Selectable
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        [SerializeField] private bool m_IsOn;
        private ToggleEvent m_OnValueChanged = new ToggleEvent();

        public ToggleEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public bool isOn
        {
            get { return m_IsOn; }
            set { Set(value); }
        }

        private void Set(bool value)
        {
            if (m_IsOn == value)
            {
                return;
            }
            m_IsOn = value;
            m_OnValueChanged.Invoke(m_IsOn);
        }
    }
}
