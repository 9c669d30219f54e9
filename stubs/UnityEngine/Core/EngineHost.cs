// Stand-in for the Unity engine: the host driver that the player and the tests use to run the engine stand-in (not part of the engine's API).
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        // Forgets every object, scene, builder, prefab, key and the clock; prefs are read again from dataFolder.
        public static void Reset(string dataFolder)
        {
            Engine.Reset();
            SceneManager.Reset();
            Resources.Reset();
            sceneParts.Clear();
            prefabParts.Clear();
            Input.Reset();
            Time.Reset();
            Physics2D.Reset();
            Screen.Reset();
            PlayerPrefs.Forget();
            Application.dataFolder = Application.DataFolder(dataFolder);
            Application.quitRequested = false;
            Random.generator = new System.Random();
        }

        public static void SetBuildList(params string[] names)
        {
            SceneManager.buildList = names;
        }

        private static readonly Dictionary<string, List<Action>> sceneParts = new Dictionary<string, List<Action>>();
        private static readonly Dictionary<string, List<Action<GameObject>>> prefabParts = new Dictionary<string, List<Action<GameObject>>>();

        public static void RegisterScene(string name, Action build)
        {
            SceneManager.builders[name] = () =>
            {
                build();
                if (sceneParts.TryGetValue(name, out List<Action> parts))
                {
                    parts.ForEach(part => part());
                }
            };
        }

        public static void RegisterPrefab(string path, Func<GameObject> build)
        {
            Resources.builders[path] = () =>
            {
                GameObject prefab = build();
                if (prefabParts.TryGetValue(path, out List<Action<GameObject>> parts))
                {
                    parts.ForEach(part => part(prefab));
                }
                return prefab;
            };
        }

        // Adds objects to a scene or a prefab after whichever builder is registered for it, so that several hosts' parts share one screen.
        public static void ExtendScene(string name, Action part)
        {
            if (!sceneParts.ContainsKey(name))
            {
                sceneParts[name] = new List<Action>();
            }
            sceneParts[name].Add(part);
            if (!SceneManager.builders.ContainsKey(name))
            {
                RegisterScene(name, () => { });
            }
        }

        public static void ExtendPrefab(string path, Action<GameObject> part)
        {
            if (!prefabParts.ContainsKey(path))
            {
                prefabParts[path] = new List<Action<GameObject>>();
            }
            prefabParts[path].Add(part);
        }

        public static void LoadFirstScene()
        {
            SceneManager.LoadNow(SceneManager.buildList[0], 0, LoadSceneMode.Single);
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n && !Application.quitRequested; i++)
            {
                Engine.RunFrame();
            }
        }

        public static void RunSeconds(float seconds)
        {
            RunFrames((int)Math.Ceiling(seconds * 60f - 1e-4));
        }

        // Runs frames until the condition holds (checked before each frame); false if maxFrames ran out first.
        public static bool RunUntil(Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition())
                {
                    return true;
                }
                if (Application.quitRequested)
                {
                    return false;
                }
                Engine.RunFrame();
            }
            return condition();
        }

        // Down in the next frame, up in the frame after.
        public static void PressKey(KeyCode key)
        {
            Input.Press(Input.Key(key), true);
        }

        public static void HoldKey(KeyCode key)
        {
            Input.Press(Input.Key(key), false);
        }

        public static void ReleaseKey(KeyCode key)
        {
            Input.Release(Input.Key(key));
        }

        public static void PressButton(string buttonName)
        {
            Input.Press(Input.Button(buttonName), true);
        }

        public static void SetMousePosition(Vector3 screenPosition)
        {
            Input.mousePosition = screenPosition;
        }

        public static void PressMouse(int button)
        {
            Input.Press(Input.Key(KeyCode.Mouse0 + button), true);
        }

        public static void HoldMouse(int button)
        {
            Input.Press(Input.Key(KeyCode.Mouse0 + button), false);
        }

        public static void ReleaseMouse(int button)
        {
            Input.Release(Input.Key(KeyCode.Mouse0 + button));
        }

        public static bool QuitRequested
        {
            get { return Application.quitRequested; }
        }

        // Saves the prefs, as the engine does when the application ends.
        public static void Shutdown()
        {
            PlayerPrefs.Save();
        }

        public static IEnumerable<GameObject> SceneObjects()
        {
            foreach (GameObject go in Engine.objects.ToArray())
            {
                if (!go.destroyed && go.activeInHierarchy)
                {
                    yield return go;
                }
            }
        }

        public static string ActiveSceneName
        {
            get { return SceneManager.active?.name; }
        }

        public static IEnumerable<string> LoadedScenes()
        {
            foreach (SceneData s in SceneManager.loaded)
            {
                yield return s.name;
            }
        }

        // Every saved key with its value as text, for the host to show what a command saved.
        public static Dictionary<string, string> Prefs()
        {
            return PlayerPrefs.Snapshot();
        }

        // Exceptions thrown by scripts and errors logged since Reset, as the engine's console would show them.
        public static IReadOnlyList<string> Errors
        {
            get { return Engine.errors; }
        }
    }
}
