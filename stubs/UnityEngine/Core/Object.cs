// Stand-in for the Unity engine: Object, the base of engine objects, with destroyed-equals-null (plain working replacement, not the engine).
using System;

namespace UnityEngine
{
    public class Object
    {
        internal string m_Name = "";
        internal bool destroyed;

        /// <summary>
        /// Unity throws when the name of a destroyed object is read, but this getter returns the
        /// stored name without checking.
        /// </summary>
        public string name
        {
            get
            {
                Component c = this as Component;
                return !(c is null) && !(c.m_GameObject is null) ? c.m_GameObject.m_Name : m_Name;
            }
            set
            {
                Component c = this as Component;
                if (!(c is null) && !(c.m_GameObject is null))
                {
                    c.m_GameObject.m_Name = value ?? "";
                }
                else
                {
                    m_Name = value ?? "";
                }
            }
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || x.destroyed;
            bool yNull = y is null || y.destroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object o)
        {
            return !(o is null) && !o.destroyed;
        }

        public override bool Equals(object other)
        {
            if (other is null)
            {
                return destroyed;
            }
            Object o = other as Object;
            return !(o is null) && this == o;
        }

        /// <summary>
        /// Hashes come from object identity here, where Unity returns the instance ID.
        /// </summary>
        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj == null)
            {
                return;
            }
            Engine.QueueDestroy(obj, t);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Engine.Clone(original, null, false, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Engine.Clone(original, null, false, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Engine.Clone(original, parent, true, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Engine.Clone(original, parent, false, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace) where T : Object
        {
            return (T)Engine.Clone(original, parent, instantiateInWorldSpace, false, Vector3.zero, Quaternion.identity);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                Engine.KeepOnLoad(go);
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            System.Collections.Generic.List<Object> found = new System.Collections.Generic.List<Object>();
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    found.Add(go);
                }
                foreach (Component c in go.components)
                {
                    if (type.IsInstanceOfType(c) && !c.destroyed)
                    {
                        found.Add(c);
                    }
                }
            }
            return found.ToArray();
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.objects)
            {
                if (go.destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    return go;
                }
                Component c = go.GetComponent(type);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }
    }
}
