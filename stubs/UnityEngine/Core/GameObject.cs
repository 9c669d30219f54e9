// Stand-in for the Unity engine: GameObject, with its components, tag, layer and active flag (plain working replacement, not the engine).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform m_Transform;
        internal SceneData scene;
        private bool m_Active = true;
        private string m_Tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, Engine.CreationScene)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, Engine.CreationScene)
        {
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        internal GameObject(string name, SceneData scene)
        {
            m_Name = name ?? "";
            this.scene = scene;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            components.Add(m_Transform);
            if (scene != null)
            {
                Engine.objects.Add(this);
            }
        }

        public Transform transform { get { return m_Transform; } }

        public GameObject gameObject { get { return this; } }

        public string tag
        {
            get { return m_Tag; }
            // Any string is stored as the tag, whereas Unity throws for a tag not defined in its
            // tag manager; null falls back to Untagged here.
            set { m_Tag = value ?? "Untagged"; }
        }

        /// <summary>
        /// Any int is kept as the layer, with no check of the 0 to 31 range that Unity enforces.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf { get { return m_Active; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_Active || destroyed)
                {
                    return false;
                }
                Transform p = m_Transform.parent;
                return p == null ? scene != null && scene.loaded : p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_Active == value)
            {
                return;
            }
            m_Active = value;
            Engine.RefreshTree(this);
        }

        internal void SetActiveRaw(bool value)
        {
            m_Active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    return t;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c) && !c.destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && (c.GetType().Name == type || c.GetType().FullName == type))
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    list.Add(t);
                }
            }
            return list.ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            CollectInChildren(this, includeInactive, list);
            return list.ToArray();
        }

        private static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            list.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.transform.children)
            {
                CollectInChildren(child.gameObject, includeInactive, list);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            return Engine.AddComponent(this, componentType, true);
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            string[] parts = name.Split('/');
            bool rooted = name.StartsWith("/");
            foreach (GameObject go in Engine.objects)
            {
                if (!go.destroyed && go.activeInHierarchy && MatchesPath(go, parts, rooted))
                {
                    return go;
                }
            }
            return null;
        }

        private static bool MatchesPath(GameObject go, string[] parts, bool rooted)
        {
            Transform t = go.transform;
            int i = parts.Length - 1;
            for (; i >= 0 && parts[i].Length > 0; i--)
            {
                if (t == null || t.gameObject.name != parts[i])
                {
                    return false;
                }
                t = t.parent;
            }
            return !rooted || t == null;
        }

        /// <summary>
        /// An unknown tag just finds nothing and gives null here, whereas Unity throws for a tag
        /// that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.objects)
            {
                if (!go.destroyed && go.tag == tag && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }
    }
}
