// Stand-in for the Unity engine UI: Slider, which keeps its value in range and raises onValueChanged (plain working replacement, not the engine).
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        [SerializeField] private RectTransform m_HandleRect;
        [SerializeField] private float m_MinValue;
        [SerializeField] private float m_MaxValue = 1f;
        [SerializeField] private bool m_WholeNumbers;
        [SerializeField] protected float m_Value;
        private SliderEvent m_OnValueChanged = new SliderEvent();

        public RectTransform handleRect { get { return m_HandleRect; } set { m_HandleRect = value; } }
        public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public float minValue
        {
            get { return m_MinValue; }
            set
            {
                if (m_MinValue != value)
                {
                    m_MinValue = value;
                    Set(m_Value);
                }
            }
        }

        public float maxValue
        {
            get { return m_MaxValue; }
            set
            {
                if (m_MaxValue != value)
                {
                    m_MaxValue = value;
                    Set(m_Value);
                }
            }
        }

        public virtual float value
        {
            get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; }
            set { Set(value); }
        }

        /// <summary>
        /// Unlike Unity's Slider, which also updates its handle and fill rects when the value
        /// changes, this stub only stores the clamped value and raises onValueChanged, so
        /// handleRect is never moved.
        /// </summary>
        protected virtual void Set(float input)
        {
            float newValue = m_MinValue < m_MaxValue ? Mathf.Clamp(input, m_MinValue, m_MaxValue) : Mathf.Clamp(input, m_MaxValue, m_MinValue);
            if (m_WholeNumbers)
            {
                newValue = Mathf.Round(newValue);
            }
            if (m_Value == newValue)
            {
                return;
            }
            m_Value = newValue;
            m_OnValueChanged.Invoke(newValue);
        }
    }
}
