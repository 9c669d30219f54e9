// Stand-in for the Unity engine: Resources, giving the prefabs the host registered, else blank placeholders (plain working replacement, not the engine).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Func<GameObject>> builders = new Dictionary<string, Func<GameObject>>();
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        internal static void Reset()
        {
            builders.Clear();
            loaded.Clear();
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (builders.ContainsKey(path) && (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)))
            {
                GameObject prefab = Template(path);
                if (type == typeof(Object) || type == typeof(GameObject))
                {
                    return prefab;
                }
                Component c = prefab.GetComponent(type);
                if (c != null)
                {
                    return c;
                }
            }
            string key = path + "|" + type.FullName;
            // A path or type that yields nothing gives a cached placeholder object here, whereas
            // Unity's Resources.Load returns null when it finds nothing.
            if (!loaded.TryGetValue(key, out Object blank) || blank == null)
            {
                blank = Engine.MakePlaceholder(type, name);
                if (blank is GameObject go)
                {
                    go.SetActiveRaw(true);
                }
                else if (blank is Component comp)
                {
                    comp.gameObject.SetActiveRaw(true);
                }
                loaded[key] = blank;
            }
            return blank;
        }

        // A prefab is built once, lazily, outside any scene: it gets no life cycle and is never found or unloaded.
        private static GameObject Template(string path)
        {
            if (loaded.TryGetValue(path, out Object existing) && existing != null)
            {
                return (GameObject)existing;
            }
            bool previous = Engine.buildingTemplate;
            Engine.buildingTemplate = true;
            Engine.BeginBuild();
            GameObject prefab;
            try
            {
                prefab = builders[path]();
            }
            finally
            {
                Engine.buildingTemplate = previous;
                Engine.EndBuild();
            }
            if (string.IsNullOrEmpty(prefab.name))
            {
                prefab.name = path.Substring(path.LastIndexOf('/') + 1);
            }
            loaded[path] = prefab;
            return prefab;
        }
    }
}
