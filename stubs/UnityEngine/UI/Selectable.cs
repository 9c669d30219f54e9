// Stand-in for the Unity engine UI: Selectable and Button, which keep their state and raise onClick (plain working replacement, not the engine).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        [SerializeField] private bool m_Interactable = true;
        private Graphic m_TargetGraphic;

        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

        // As the editor wires it: the Graphic on the same object unless another was assigned.
        public Graphic targetGraphic
        {
            get { return m_TargetGraphic != null ? m_TargetGraphic : GetComponent<Graphic>(); }
            set { m_TargetGraphic = value; }
        }

        public Image image { get { return targetGraphic as Image; } set { m_TargetGraphic = value; } }

        public virtual bool IsInteractable()
        {
            return m_Interactable && enabled;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

        // A click as the pointer gives it: only an active, interactable button raises onClick.
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (gameObject.activeInHierarchy && IsInteractable())
            {
                m_OnClick.Invoke();
            }
        }
    }
}
