// Stand-in for the Unity engine UI: InputField, which keeps its text (within characterLimit), shows it in textComponent and raises its events (plain working replacement, not the engine).
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [SerializeField] protected Text m_TextComponent;
        [SerializeField] private int m_CharacterLimit;
        [SerializeField] protected string m_Text = string.Empty;
        private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        private SubmitEvent m_OnEndEdit = new SubmitEvent();

        public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; UpdateLabel(); } }
        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }

        public int characterLimit
        {
            get { return m_CharacterLimit; }
            set
            {
                m_CharacterLimit = Math.Max(0, value);
                if (m_CharacterLimit > 0 && m_Text.Length > m_CharacterLimit)
                {
                    SetText(m_Text.Substring(0, m_CharacterLimit));
                }
            }
        }

        public string text
        {
            get { return m_Text; }
            set { SetText(value); }
        }

        /// <summary>
        /// Applies only the null and length rules; Unity's InputField also drops characters that
        /// its validation or line type does not allow, such as newlines in a single-line field.
        /// </summary>
        private void SetText(string value)
        {
            value = value ?? string.Empty;
            if (m_CharacterLimit > 0 && value.Length > m_CharacterLimit)
            {
                value = value.Substring(0, m_CharacterLimit);
            }
            if (m_Text == value)
            {
                return;
            }
            m_Text = value;
            UpdateLabel();
            m_OnValueChanged.Invoke(m_Text);
        }

        private void UpdateLabel()
        {
            if (m_TextComponent != null)
            {
                m_TextComponent.text = m_Text;
            }
        }
    }
}
