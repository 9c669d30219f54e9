// Stand-in for the Unity engine: Debug logging to the error stream (plain working replacement, not the engine).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void Log(object message, Object context)
        {
            Log(message);
        }

        public static void LogError(object message)
        {
            Engine.errors.Add(Convert.ToString(message));
            Console.Error.WriteLine("Error: " + message);
        }

        public static void LogError(object message, Object context)
        {
            LogError(message);
        }
    }
}
