// Stand-in for the Unity engine: MonoBehaviour, the base of the game's scripts, with coroutines (plain working replacement, not the engine).
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Coroutines are run by Engine: one started by name is found by reflection, gets value only
    /// when the method takes a parameter, and can be stopped by that name.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal bool onEnableCalled;
        internal bool held;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
            return Engine.StartCoroutine(this, m.Invoke(this, args) as IEnumerator, methodName);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Engine.StopCoroutines(this, c => ReferenceEquals(c.routine, routine));
        }

        public void StopCoroutine(Coroutine routine)
        {
            Engine.StopCoroutines(this, c => ReferenceEquals(c, routine));
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutines(this, c => c.methodName == methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
