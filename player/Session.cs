// One session of the game: the engine stand-in driven by typed commands, with what each command changed printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public partial class Session
    {
        private readonly TextWriter output;
        /// <summary>
        /// Maps each command word to its help text and action. Add overwrites, so a second
        /// registration of the same word replaces the first.
        /// </summary>
        private readonly Dictionary<string, (string help, Action<string[]> run)> commands = new Dictionary<string, (string, Action<string[]>)>();

        /// <summary>
        /// Set by the quit command, or by Execute once EngineHost reports that the game asked to
        /// quit.
        /// </summary>
        public bool Ended { get; private set; }

        public Session(string dataFolder, TextWriter output)
        {
            this.output = output;
            EngineHost.Reset(dataFolder);
            Scenes.Register();
            // Lists the commands in dictionary order, each word padded to eight columns, for
            // example "quit     end the session".
            Add("help", "list the commands", a => { foreach (var c in commands) output.WriteLine($"{c.Key,-8} {c.Value.help}"); });
            Add("screen", "the active scene's objects that show a text, with the text", a => Screen());
            Add("quit", "end the session", a => Ended = true);
            // The click, type, key and run commands go through Report, so their effects are
            // printed. The help, screen and prefs commands only print and run no frames.
            Add("click", "Class.Method [args]: press the button bound to that method of the screen's component", a => Report(() => Click(a)));
            // The first word names the field and the remaining words are rejoined with single
            // spaces. Because Execute drops empty entries, runs of spaces collapse to one. With no
            // arguments, a[0] throws, and Execute turns that into an error line.
            Add("type", "Name text: type a text into the input field of the object of that name", a => Report(() => TypeInto(a[0], string.Join(" ", a.Skip(1)))));
            Add("key", "KeyCode [seconds]: press a key (held for the seconds given)", a => Report(() => Key(a)));
            Add("run", "seconds: let the game run", a => Report(() => EngineHost.RunSeconds(float.Parse(a[0]))));
            Add("prefs", "Key...: the saved values of these keys", a => { foreach (string k in a) output.WriteLine($"{k} = {PrefValue(k)}"); });
            AddGameCommands();
        }

        private void Add(string name, string help, Action<string[]> run)
        {
            commands[name] = (help, run);
        }

        public void Boot()
        {
            EngineHost.LoadFirstScene();
            // Steps the engine until the active scene is no longer Boot, with 600 passed to
            // RunUntil as its limit. It then runs two more frames before printing the scene.
            EngineHost.RunUntil(() => EngineHost.ActiveSceneName != "Boot", 600);
            EngineHost.RunFrames(2);
            output.WriteLine($"scene: {EngineHost.ActiveSceneName}");
        }

        public void End()
        {
            EngineHost.Shutdown();
        }

        public void Execute(string line)
        {
            // Splits only on spaces, so a tab stays inside a word. Blank lines and lines starting
            // with # are skipped as comments.
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                return;
            }
            if (!commands.TryGetValue(words[0], out var command))
            {
                output.WriteLine($"unknown command '{words[0]}' (type 'help')");
                return;
            }
            try
            {
                command.run(words.Skip(1).ToArray());
            }
            catch (Exception e)
            {
                // Click calls its target through MethodInfo.Invoke, which wraps the thrown
                // exception in TargetInvocationException. The inner exception's message is
                // printed, so the real cause shows.
                output.WriteLine($"error: {(e is TargetInvocationException t ? t.InnerException : e).Message}");
            }
            // Checked after every command, including one that failed.
            if (EngineHost.QuitRequested)
            {
                output.WriteLine("the game quit");
                Ended = true;
            }
        }

        // Runs the action and the frames after it, then prints what changed on the screen and in the saved keys.
        private void Report(Action action, float seconds = 1f)
        {
            // Snapshots the scene name, shown objects, texts, prefs and error count before the
            // action. Afterwards it reports only the differences, and only the errors logged after
            // this point.
            string scene = EngineHost.ActiveSceneName;
            var shown = new HashSet<GameObject>(EngineHost.SceneObjects());
            var texts = Texts();
            var prefs = EngineHost.Prefs();
            int errors = EngineHost.Errors.Count;
            action();
            EngineHost.RunSeconds(seconds);
            if (EngineHost.ActiveSceneName != scene)
            {
                output.WriteLine($"scene: {EngineHost.ActiveSceneName}");
            }
            var nowShown = new HashSet<GameObject>(EngineHost.SceneObjects());
            // Reports only the top of each newly shown subtree. For example, a modal opening with
            // its Panel and Heading prints just "opened: SaveLoadModal".
            foreach (GameObject go in Outermost(nowShown, shown))
            {
                output.WriteLine($"opened: {go.name}");
            }
            foreach (GameObject go in Outermost(shown, nowShown))
            {
                output.WriteLine($"closed: {go.name}");
            }
            // Texts are compared by hierarchy path. A text that became empty is not printed,
            // because Texts leaves out empty strings.
            foreach (var t in Changed(texts, Texts()))
            {
                output.WriteLine($"text {t.Key}: {t.Value}");
            }
            var nowPrefs = EngineHost.Prefs();
            foreach (var p in Changed(prefs, nowPrefs))
            {
                output.WriteLine($"saved {p.Key} = {Short(p.Value)}");
            }
            // Removed keys are listed here because Changed looks only at the entries present now.
            foreach (string k in prefs.Keys.Except(nowPrefs.Keys))
            {
                output.WriteLine($"deleted {k}");
            }
            foreach (string e in EngineHost.Errors.Skip(errors))
            {
                output.WriteLine($"engine error: {e}");
            }
        }

        // The entries that are new, or hold another value than before.
        private static IEnumerable<KeyValuePair<string, string>> Changed(Dictionary<string, string> before, Dictionary<string, string> now)
        {
            // With before {a=1} and now {a=2, b=3}, this yields both a and b. A key that was
            // dropped yields nothing.
            return now.Where(p => !before.TryGetValue(p.Key, out string old) || old != p.Value);
        }

        private static string Short(string value)
        {
            // A 100-character value becomes its first 77 characters plus "...", 80 in all.
            return value.Length > 80 ? value.Substring(0, 77) + "..." : value;
        }

        private static string PrefValue(string key)
        {
            return EngineHost.Prefs().TryGetValue(key, out string v) ? v : "(none)";
        }

        // The objects of one set missing from the other, without those whose parent is missing too.
        private static IEnumerable<GameObject> Outermost(HashSet<GameObject> set, HashSet<GameObject> other)
        {
            // The cast to object makes this a plain reference check that skips
            // UnityEngine.Object's overloaded ==. Root objects always count as outermost.
            return set.Where(g => !other.Contains(g) && ((object)g.transform.parent == null || other.Contains(g.transform.parent.gameObject)));
        }

        private static Dictionary<string, string> Texts()
        {
            var texts = new Dictionary<string, string>();
            foreach (GameObject go in EngineHost.SceneObjects())
            {
                Text text = go.GetComponent<Text>();
                if (text != null && !string.IsNullOrEmpty(text.text))
                {
                    // The key is the hierarchy path. Two objects with the same path keep only the
                    // text of the later one.
                    texts[Path(go.transform)] = text.text;
                }
            }
            return texts;
        }

        private static string Path(Transform t)
        {
            // Builds the path from the root down, for example "Canvas/ColorSlot0".
            return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
        }

        private void Screen()
        {
            output.WriteLine($"scene: {EngineHost.ActiveSceneName}");
            foreach (var t in Texts())
            {
                output.WriteLine($"{t.Key}: {t.Value}");
            }
        }

        // The component of that class on the screen; the newest one when several show.
        private static T Find<T>() where T : Component
        {
            // LastOrDefault returns null when nothing matches. Named uses Last, which throws when
            // no object matches.
            return EngineHost.SceneObjects().Select(g => g.GetComponent<T>()).LastOrDefault(c => c != null);
        }

        // The component on the newest object of that name on the screen that has one.
        private static T Named<T>(string name) where T : Component
        {
            return EngineHost.SceneObjects().Last(g => g.name == name && g.GetComponent<T>() != null).GetComponent<T>();
        }

        private static Component Find(string typeName)
        {
            return EngineHost.SceneObjects().Select(g => g.GetComponent(typeName)).LastOrDefault(c => c != null);
        }

        private void Click(string[] a)
        {
            string[] parts = a[0].Split('.');
            Component target = Find(parts[0]) ?? throw new InvalidOperationException($"no {parts[0]} on the screen");
            // Picks the first public method whose name and parameter count match; First throws if
            // there is none. For "click A.B 3", the method B with one parameter is chosen, and "3"
            // is converted to that parameter's type by Convert.ChangeType.
            MethodInfo method = target.GetType().GetMethods().First(m => m.Name == parts[1] && m.GetParameters().Length == a.Length - 1);
            object[] args = method.GetParameters().Select((p, i) => Convert.ChangeType(a[i + 1], p.ParameterType)).ToArray();
            method.Invoke(target, args);
        }

        private void TypeInto(string name, string text)
        {
            GameObject go = EngineHost.SceneObjects().LastOrDefault(g => g.name == name && g.GetComponent<InputField>() != null)
                ?? throw new InvalidOperationException($"no input field {name} on the screen");
            InputField field = go.GetComponent<InputField>();
            // Sets the text, then fires onEndEdit, so the field's listeners run as if the user had
            // finished editing.
            field.text = text;
            field.onEndEdit.Invoke(text);
        }

        private void Key(string[] a)
        {
            // Enum.Parse is case-sensitive here. Given seconds, the key is held while the game
            // runs that long, then released. Otherwise it gets one press. Report then runs its own
            // second afterwards.
            KeyCode key = Enum.Parse<KeyCode>(a[0]);
            if (a.Length > 1)
            {
                EngineHost.HoldKey(key);
                EngineHost.RunSeconds(float.Parse(a[1]));
                EngineHost.ReleaseKey(key);
            }
            else
            {
                EngineHost.PressKey(key);
            }
        }
    }
}
