// Stand-in for the Unity engine: scenes, loaded through the builders that the host registered (plain working replacement, not the engine).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        internal SceneData data;

        internal Scene(SceneData data)
        {
            this.data = data;
        }

        public string name { get { return data?.name; } }

        public int buildIndex { get { return data == null ? -1 : data.buildIndex; } }

        public bool isLoaded { get { return data != null && data.loaded; } }
    }

    public static class SceneManager
    {
        private sealed class PendingLoad
        {
            internal string name;
            internal int buildIndex;
            internal LoadSceneMode mode;
            internal AsyncOperation operation;
        }

        internal static string[] buildList = new string[0];
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static List<SceneData> loaded = new List<SceneData>();
        internal static SceneData active;
        private static List<PendingLoad> pending = new List<PendingLoad>();

        internal static void Reset()
        {
            buildList = new string[0];
            builders.Clear();
            active = new SceneData { name = "", buildIndex = -1 };
            loaded = new List<SceneData> { active };
            pending = new List<PendingLoad>();
        }

        public static Scene GetActiveScene()
        {
            return new Scene(active);
        }

        public static Scene GetSceneByName(string name)
        {
            foreach (SceneData s in loaded)
            {
                if (s.name == name)
                {
                    return new Scene(s);
                }
            }
            return new Scene(null);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Queue(sceneBuildIndex >= 0 && sceneBuildIndex < buildList.Length ? buildList[sceneBuildIndex] : null, sceneBuildIndex, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Queue(sceneName, Array.IndexOf(buildList, sceneName), mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            PendingLoad load = Queue(sceneName, Array.IndexOf(buildList, sceneName), LoadSceneMode.Single);
            if (load == null)
            {
                return null;
            }
            load.operation = new AsyncOperation();
            return load.operation;
        }

        public static bool UnloadScene(string sceneName)
        {
            SceneData scene = GetSceneByName(sceneName).data;
            if (scene == null)
            {
                Debug.LogError("Scene '" + sceneName + "' can't be unloaded because it is not loaded.");
                return false;
            }
            // Any loaded scene can be unloaded here, including the last one, which Unity refuses
            // to unload.
            Unload(scene);
            return true;
        }

        private static PendingLoad Queue(string name, int buildIndex, LoadSceneMode mode)
        {
            // A name with a registered builder passes even when it is not in the build list; Unity
            // refuses such a load with this same error.
            if (name == null || buildIndex < 0 && !builders.ContainsKey(name))
            {
                Debug.LogError("Scene '" + (name ?? buildIndex.ToString()) + "' couldn't be loaded because it has not been added to the build settings.");
                return null;
            }
            PendingLoad load = new PendingLoad { name = name, buildIndex = buildIndex, mode = mode };
            pending.Add(load);
            return load;
        }

        internal static void ProcessPendingLoads()
        {
            while (pending.Count > 0)
            {
                PendingLoad load = pending[0];
                pending.RemoveAt(0);
                LoadNow(load.name, load.buildIndex, load.mode);
                if (load.operation != null)
                {
                    load.operation.isDone = true;
                }
            }
        }

        internal static void LoadNow(string name, int buildIndex, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (SceneData s in loaded.ToArray())
                {
                    Unload(s);
                }
            }
            SceneData scene = new SceneData { name = name, buildIndex = buildIndex };
            loaded.Add(scene);
            if (mode == LoadSceneMode.Single)
            {
                active = scene;
            }
            SceneData previousScene = Engine.buildScene;
            bool previousTemplate = Engine.buildingTemplate;
            Engine.buildScene = scene;
            Engine.buildingTemplate = false;
            Engine.BeginBuild();
            try
            {
                if (builders.TryGetValue(name, out Action build))
                {
                    build();
                }
            }
            catch (Exception e)
            {
                Engine.LogException(e);
            }
            finally
            {
                Engine.buildScene = previousScene;
                Engine.buildingTemplate = previousTemplate;
                Engine.EndBuild();
            }
            if (mode == LoadSceneMode.Single)
            {
                foreach (MonoBehaviour mb in Engine.behaviours.ToArray())
                {
                    if (!mb.destroyed && mb.onEnableCalled)
                    {
                        Engine.Call(mb, "OnLevelWasLoaded", buildIndex);
                    }
                }
            }
        }

        private static void Unload(SceneData scene)
        {
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (go.scene == scene && go.transform.parent == null)
                {
                    Engine.DestroyNow(go);
                }
            }
            scene.loaded = false;
            loaded.Remove(scene);
            if (active == scene && loaded.Count > 0)
            {
                active = loaded[0];
            }
            Engine.Sweep();
        }
    }
}
