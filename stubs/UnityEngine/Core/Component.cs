// Stand-in for the Unity engine: Component and Behaviour, the parts attached to a GameObject (plain working replacement, not the engine).
using System;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }

        public Transform transform { get { return m_GameObject?.transform; } }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return m_GameObject.GetComponent(type);
        }

        public Component GetComponent(string type)
        {
            return m_GameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return m_GameObject.GetComponents<T>();
        }

        // Calls the method by name on every script of this object, as the engine does.
        public void SendMessage(string methodName, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in m_GameObject.components.ToArray())
            {
                // No active check is made, so scripts on an inactive object are called too, where
                // Unity sends no message to an inactive object.
                if (c is MonoBehaviour mb && !mb.destroyed && Engine.HasMethod(mb, methodName))
                {
                    received = true;
                    Engine.Call(mb, methodName);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Behaviour : Component
    {
        private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                if (this is MonoBehaviour mb)
                {
                    Engine.Refresh(mb);
                }
            }
        }

        internal void SetEnabledRaw(bool value)
        {
            m_Enabled = value;
        }
    }
}
