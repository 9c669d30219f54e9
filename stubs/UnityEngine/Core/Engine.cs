// Stand-in for the Unity engine: the runtime behind the objects (life cycle, cloning, destroying, coroutines, frames) (plain working replacement, not the engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal sealed class SceneData
    {
        internal string name;
        internal int buildIndex;
        internal bool loaded = true;
    }

    internal static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        private static List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
        private static List<MonoBehaviour> heldBehaviours = new List<MonoBehaviour>();
        private static int buildDepth;
        private static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static SceneData buildScene;
        internal static bool buildingTemplate;
        internal static SceneData keptScene;
        internal static int frame;
        internal static double time;
        private static double fixedAccumulator;
        internal static bool inFrame;
        internal static readonly List<string> errors = new List<string>();

        internal static void Reset()
        {
            objects = new List<GameObject>();
            behaviours = new List<MonoBehaviour>();
            coroutines = new List<Coroutine>();
            destroyQueue = new List<KeyValuePair<Object, double>>();
            heldBehaviours = new List<MonoBehaviour>();
            buildDepth = 0;
            frame = 0;
            time = 0;
            fixedAccumulator = 0;
            inFrame = false;
            errors.Clear();
            keptScene = new SceneData { name = "DontDestroyOnLoad", buildIndex = -1 };
            buildScene = null;
            buildingTemplate = false;
        }

        // New objects go to the scene being built, else the active scene; while a prefab is built, to no scene.
        internal static SceneData CreationScene
        {
            get { return buildingTemplate ? null : buildScene ?? SceneManagement.SceneManager.active; }
        }

        // ---- objects and components ----

        internal static Component AddComponent(GameObject go, Type type, bool fill)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (typeof(RectTransform).IsAssignableFrom(type) && !(go.transform is RectTransform))
                {
                    MakeRectTransform(go);
                }
                return go.transform;
            }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (go.GetComponent(req.m_Type0) == null)
                {
                    AddComponent(go, req.m_Type0, fill);
                }
            }
            if (NeedsRectTransform(type) && !(go.transform is RectTransform))
            {
                MakeRectTransform(go);
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(go, c);
            if (fill)
            {
                FillPlaceholders(c);
            }
            if (c is MonoBehaviour mb)
            {
                Hold(mb);
            }
            return c;
        }

        private static void Attach(GameObject go, Component c)
        {
            c.m_GameObject = go;
            go.components.Add(c);
            if (c is MonoBehaviour mb && go.scene != null)
            {
                behaviours.Add(mb);
            }
        }

        private static void Hold(MonoBehaviour mb)
        {
            if (buildDepth > 0)
            {
                mb.held = true;
                heldBehaviours.Add(mb);
            }
            else
            {
                Refresh(mb);
            }
        }

        private static bool NeedsRectTransform(Type type)
        {
            return typeof(EventSystems.UIBehaviour).IsAssignableFrom(type) || typeof(Canvas).IsAssignableFrom(type);
        }

        private static void MakeRectTransform(GameObject go)
        {
            Transform old = go.transform;
            RectTransform rt = new RectTransform();
            rt.m_GameObject = go;
            rt.m_LocalPosition = old.m_LocalPosition;
            rt.m_LocalRotation = old.m_LocalRotation;
            rt.m_LocalScale = old.m_LocalScale;
            rt.m_Parent = old.m_Parent;
            if (!(old.m_Parent is null))
            {
                old.m_Parent.children[old.m_Parent.children.IndexOf(old)] = rt;
            }
            foreach (Transform child in old.children)
            {
                child.m_Parent = rt;
                rt.children.Add(child);
            }
            go.components[0] = rt;
            go.m_Transform = rt;
            old.destroyed = true;
        }

        // A serialized engine-type field that nothing assigned holds a blank placeholder, as a scene reference would.
        internal static void FillPlaceholders(Component c)
        {
            for (Type t = c.GetType(); t != null && !IsCoreType(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
                    {
                        continue;
                    }
                    Type ft = f.FieldType;
                    if (IsEvent(ft) && !ft.IsAbstract && f.GetValue(c) == null)
                    {
                        f.SetValue(c, Activator.CreateInstance(ft, true));
                        continue;
                    }
                    if (!typeof(Object).IsAssignableFrom(ft) || ft.Assembly != typeof(Object).Assembly || ft.IsAbstract || f.GetValue(c) != null)
                    {
                        continue;
                    }
                    // Unity leaves an unassigned reference field comparing equal to null. Here
                    // such a field gets an object instead: either an inactive GameObject in no
                    // scene (with the component added and its own fields left unfilled) or a blank
                    // asset named after the field. The field stays null only when the type has no
                    // parameterless constructor.
                    Object value = MakePlaceholder(ft, f.Name);
                    if (value != null)
                    {
                        f.SetValue(c, value);
                    }
                }
            }
        }

        private static bool IsCoreType(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform);
        }

        internal static Object MakePlaceholder(Type type, string name)
        {
            bool component = typeof(Component).IsAssignableFrom(type);
            if (component || type == typeof(GameObject) || type == typeof(Object))
            {
                GameObject go = new GameObject(name, (SceneData)null);
                go.SetActiveRaw(false);
                return component ? AddComponent(go, type, false) : go;
            }
            try
            {
                Object asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
                return asset;
            }
            catch (MissingMethodException)
            {
                return null;
            }
        }

        // ---- life cycle ----

        internal static void BeginBuild()
        {
            buildDepth++;
        }

        internal static void EndBuild()
        {
            buildDepth--;
            if (buildDepth > 0)
            {
                return;
            }
            List<MonoBehaviour> list = heldBehaviours;
            heldBehaviours = new List<MonoBehaviour>();
            foreach (MonoBehaviour mb in list)
            {
                mb.held = false;
            }
            foreach (MonoBehaviour mb in list)
            {
                Refresh(mb);
            }
        }

        internal static void Refresh(MonoBehaviour mb)
        {
            if (mb.destroyed || mb.held || mb.m_GameObject.scene == null)
            {
                return;
            }
            bool active = mb.m_GameObject.activeInHierarchy;
            if (active && !mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
                if (mb.destroyed)
                {
                    return;
                }
                active = mb.m_GameObject.activeInHierarchy;
            }
            bool want = active && mb.enabled;
            if (want && !mb.onEnableCalled)
            {
                mb.onEnableCalled = true;
                Call(mb, "OnEnable");
            }
            else if (!want)
            {
                Disable(mb);
            }
            if (!active)
            {
                StopCoroutines(mb, c => true);
            }
        }

        private static void Disable(MonoBehaviour mb)
        {
            if (mb.onEnableCalled)
            {
                mb.onEnableCalled = false;
                Call(mb, "OnDisable");
            }
        }

        internal static void RefreshTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    Refresh(mb);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                RefreshTree(child.gameObject);
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            (Type, string) key = (type, name);
            if (methods.TryGetValue(key, out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1)
                    {
                        found = m;
                        break;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            methods[key] = found;
            return found;
        }

        internal static bool HasMethod(MonoBehaviour mb, string name)
        {
            return FindMethod(mb.GetType(), name) != null;
        }

        // Calls a message by name as the engine does: private methods too, with the argument if the method takes one.
        internal static object Call(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null)
            {
                return null;
            }
            try
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 1 && arg == null && ps[0].ParameterType.IsValueType)
                {
                    arg = Activator.CreateInstance(ps[0].ParameterType);
                }
                object result = m.Invoke(mb, ps.Length == 0 ? null : new object[] { arg });
                if (result is IEnumerator routine)
                {
                    StartCoroutine(mb, routine, null);
                }
                return result;
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException ?? e);
                return null;
            }
        }

        internal static void LogException(Exception e)
        {
            string text = e.GetType().FullName + ": " + e.Message + "\n" + e.StackTrace;
            errors.Add(text);
            Console.Error.WriteLine(text);
        }

        // ---- cloning ----

        internal static Object Clone(Object original, Transform parent, bool worldSpace, bool hasPose, Vector3 position, Quaternion rotation)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                return CloneAsset(original);
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            SceneData scene = parent != null ? parent.gameObject.scene : CreationScene;
            BeginBuild();
            try
            {
                GameObject clone = CloneTree(source, scene, map);
                foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
                {
                    if (pair.Key is Component c && !(c is Transform))
                    {
                        CopyFields(c, (Component)pair.Value, map, source.scene == null);
                    }
                }
                clone.m_Name = source.m_Name + "(Clone)";
                Transform t = clone.transform;
                if (parent != null)
                {
                    t.Attach(parent);
                    if (hasPose)
                    {
                        t.position = position;
                        t.rotation = rotation;
                    }
                    else if (worldSpace)
                    {
                        t.position = source.transform.position;
                        t.rotation = source.transform.rotation;
                    }
                }
                else if (hasPose)
                {
                    t.localPosition = position;
                    t.rotation = rotation;
                }
                else if (source.transform.parent != null)
                {
                    t.m_LocalPosition = source.transform.position;
                    t.m_LocalRotation = source.transform.rotation;
                }
                foreach (object o in map.Values)
                {
                    if (o is MonoBehaviour mb)
                    {
                        Hold(mb);
                    }
                }
                return (Object)map[original];
            }
            finally
            {
                EndBuild();
            }
        }

        private static GameObject CloneTree(GameObject source, SceneData scene, Dictionary<object, object> map)
        {
            GameObject clone = new GameObject(source.m_Name, scene);
            clone.tag = source.tag;
            clone.layer = source.layer;
            clone.SetActiveRaw(source.activeSelf);
            map[source] = clone;
            Transform st = source.transform;
            if (st is RectTransform srt)
            {
                MakeRectTransform(clone);
                ((RectTransform)clone.transform).m_SizeDelta = srt.m_SizeDelta;
                ((RectTransform)clone.transform).m_Pivot = srt.m_Pivot;
            }
            Transform ct = clone.transform;
            ct.m_LocalPosition = st.m_LocalPosition;
            ct.m_LocalRotation = st.m_LocalRotation;
            ct.m_LocalScale = st.m_LocalScale;
            map[st] = ct;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed)
                {
                    continue;
                }
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(clone, cc);
                if (c is Behaviour b)
                {
                    ((Behaviour)cc).SetEnabledRaw(b.enabled);
                }
                map[c] = cc;
            }
            foreach (Transform child in st.children)
            {
                if (child.gameObject.destroyed)
                {
                    continue;
                }
                GameObject cchild = CloneTree(child.gameObject, scene, map);
                cchild.transform.Attach(ct);
            }
            return clone;
        }

        // Every field is copied; references to the original's own parts point at the clone's parts. Arrays, lists
        // and [Serializable] classes are copied too; values the engine would not serialize (dictionaries, events,
        // delegates, other objects) keep what the clone's constructor gave them. A prefab's events (the host built
        // them, so they stand for the calls set in the editor) keep their calls to the prefab's own parts, which then
        // call the clone's parts.
        private static void CopyFields(object from, object to, Dictionary<object, object> map, bool prefab)
        {
            // Unity's Instantiate copies only serialized fields: those that are public or
            // [SerializeField], not [NonSerialized] or readonly, and of supported types (which
            // excludes, for example, multidimensional arrays). This loop also copies private,
            // [NonSerialized] and readonly fields and any array. So a clone starts with the
            // original's runtime values, where in Unity those fields would hold their initializer
            // values.
            for (Type t = from.GetType(); t != null && !IsCoreType(t) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    if (Copyable(value))
                    {
                        f.SetValue(to, Remap(value, map));
                    }
                    else if (IsEvent(value.GetType()))
                    {
                        if (f.GetValue(to) == null)
                        {
                            f.SetValue(to, Activator.CreateInstance(value.GetType(), true));
                        }
                        foreach (Delegate call in ((Events.UnityEventBase)value).Calls)
                        {
                            // When the original sits in a scene (prefab false), no call is copied.
                            // When a call's target lies outside the copied tree, that call is
                            // dropped as well. Unity instead copies an event's editor-set calls to
                            // the clone, pointing those that targeted the original's parts at the
                            // clone's parts and keeping the rest unchanged.
                            if (prefab && call.Target != null && map.TryGetValue(call.Target, out object target))
                            {
                                ((Events.UnityEventBase)f.GetValue(to)).Calls.Add(Delegate.CreateDelegate(call.GetType(), target, call.Method));
                            }
                        }
                    }
                }
            }
        }

        private static bool Copyable(object value)
        {
            if (value == null || value is Object || value is string || value.GetType().IsValueType || value is Array)
            {
                return true;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return true;
            }
            return IsCustomSerializable(type);
        }

        private static bool IsCustomSerializable(Type type)
        {
            return type.IsSerializable && type.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(type) && !IsEvent(type)
                && !(type.Namespace ?? "").StartsWith("System");
        }

        private static bool IsEvent(Type type)
        {
            return typeof(Events.UnityEventBase).IsAssignableFrom(type);
        }

        private static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null || value is string || value.GetType().IsValueType)
            {
                return value;
            }
            // The map keeps shared references, so two fields that hold one list, array or
            // serializable object end up holding one copy. Unity serializes such values inline,
            // giving each field its own copy unless the field is marked [SerializeReference].
            if (map.TryGetValue(value, out object mapped))
            {
                return mapped;
            }
            if (value is Object || !Copyable(value))
            {
                return value;
            }
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                map[value] = copy;
                if (!array.GetType().GetElementType().IsValueType && array.Rank == 1)
                {
                    for (int i = 0; i < copy.Length; i++)
                    {
                        copy.SetValue(Remap(copy.GetValue(i), map), i);
                    }
                }
                return copy;
            }
            if (value is IList list)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                map[value] = copy;
                foreach (object item in list)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            object clone = RuntimeHelpers.GetUninitializedObject(value.GetType());
            map[value] = clone;
            for (Type t = value.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    f.SetValue(clone, Remap(f.GetValue(value), map));
                }
            }
            return clone;
        }

        private static Object CloneAsset(Object original)
        {
            // Fields are copied as they stand, with arrays cloned one level deep, so a list or
            // class object in the copy is the same one the original holds, and private
            // unserialized fields come along. Unity's copy of an asset gets its own copy of only
            // the serialized data.
            Object copy = (Object)RuntimeHelpers.GetUninitializedObject(original.GetType());
            for (Type t = original.GetType(); t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(original);
                    f.SetValue(copy, value is Array a ? a.Clone() : value);
                }
            }
            copy.m_Name = original.m_Name + "(Clone)";
            return copy;
        }

        // ---- scenes of objects ----

        internal static void SetScene(GameObject go, SceneData scene)
        {
            if (go.scene == scene)
            {
                return;
            }
            if (go.scene == null && scene != null)
            {
                objects.Add(go);
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour mb)
                    {
                        behaviours.Add(mb);
                    }
                }
            }
            go.scene = scene;
            foreach (Transform child in go.transform.children)
            {
                SetScene(child.gameObject, scene);
            }
        }

        internal static void KeepOnLoad(GameObject go)
        {
            if (go.scene == null)
            {
                return;
            }
            SetScene(go.transform.root.gameObject, keptScene);
        }

        // ---- destroying ----

        internal static void QueueDestroy(Object obj, float delay)
        {
            destroyQueue.Add(new KeyValuePair<Object, double>(obj, time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                DisableTree(go);
                go.transform.Attach(null);
                DestroyTree(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + obj.name + "'.");
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    EndBehaviour(mb);
                }
                c.m_GameObject.components.Remove(c);
                c.destroyed = true;
            }
            else
            {
                obj.destroyed = true;
            }
        }

        private static void DisableTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    Disable(mb);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                DisableTree(child.gameObject);
            }
        }

        private static void DestroyTree(GameObject go)
        {
            if (go.destroyed)
            {
                return;
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                DestroyTree(child.gameObject);
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    EndBehaviour(mb);
                }
                c.destroyed = true;
            }
            go.destroyed = true;
        }

        private static void EndBehaviour(MonoBehaviour mb)
        {
            if (mb.destroyed)
            {
                return;
            }
            Disable(mb);
            StopCoroutines(mb, c => true);
            if (mb.awoken)
            {
                Call(mb, "OnDestroy");
            }
            mb.destroyed = true;
        }

        private static void ProcessDestroys()
        {
            while (true)
            {
                List<KeyValuePair<Object, double>> due = destroyQueue.FindAll(p => p.Value <= time + 1e-6);
                if (due.Count == 0)
                {
                    break;
                }
                destroyQueue.RemoveAll(p => p.Value <= time + 1e-6);
                foreach (KeyValuePair<Object, double> p in due)
                {
                    DestroyNow(p.Key);
                }
            }
            Sweep();
        }

        internal static void Sweep()
        {
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                return null;
            }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in coroutines)
            {
                if (ReferenceEquals(c.owner, owner) && !c.done && match(c))
                {
                    c.done = true;
                }
            }
        }

        private static void Step(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    LogException(e);
                    c.done = true;
                    return;
                }
                if (c.done)
                {
                    return;
                }
                if (!moved)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0)
                    {
                        c.done = true;
                    }
                    continue;
                }
                object current = top.Current;
                c.waitingFor = null;
                c.endOfFrame = false;
                c.resumeFrame = frame + 1;
                if (current is WaitForSeconds w)
                {
                    c.resumeTime = (float)time + w.seconds;
                    c.waitingFor = w;
                }
                else if (current is WaitForEndOfFrame)
                {
                    c.endOfFrame = true;
                    c.resumeFrame = frame;
                }
                else if (current is Coroutine || current is AsyncOperation || current is CustomYieldInstruction)
                {
                    c.waitingFor = current;
                }
                else if (current is IEnumerator nested)
                {
                    c.stack.Push(nested);
                    continue;
                }
                return;
            }
        }

        private static bool Ready(Coroutine c)
        {
            object w = c.waitingFor;
            if (frame < c.resumeFrame && !c.endOfFrame)
            {
                return false;
            }
            if (w == null)
            {
                return true;
            }
            if (w is WaitForSeconds)
            {
                return time >= c.resumeTime - 1e-6;
            }
            if (w is Coroutine other)
            {
                return other.done;
            }
            if (w is AsyncOperation op)
            {
                return op.isDone;
            }
            return !((CustomYieldInstruction)w).keepWaiting;
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.endOfFrame != endOfFrame)
                {
                    continue;
                }
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
                {
                    c.done = true;
                    continue;
                }
                if (Ready(c))
                {
                    Step(c);
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        // ---- frames ----

        internal static void RunFrame()
        {
            // Each frame sends only Start, FixedUpdate, Update and LateUpdate to scripts. None of
            // Unity's rendering or OnGUI messages are sent from this loop.
            inFrame = true;
            Input.BeginFrame();
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.destroyed && mb.onEnableCalled && !mb.started)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
            fixedAccumulator += Time.deltaTime;
            while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                CallAll("FixedUpdate");
                Physics2D.Simulate();
            }
            CallAll("Update");
            WWW.WaitForRequests(10000);
            RunCoroutines(false);
            CallAll("LateUpdate");
            RunCoroutines(true);
            ProcessDestroys();
            SceneManagement.SceneManager.ProcessPendingLoads();
            Input.EndFrame();
            time += Time.deltaTime;
            frame++;
            inFrame = false;
        }

        private static void CallAll(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.destroyed && mb.started && mb.onEnableCalled)
                {
                    Call(mb, message);
                }
            }
        }
    }
}
