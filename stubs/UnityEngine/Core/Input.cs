// Stand-in for the Unity engine: Input, answering from what the host pressed for this frame (plain working replacement, not the engine).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Return = 13,
        Escape = 27,
        Space = 32,
        Comma = 44,
        Period = 46,
        Alpha1 = 49,
        Alpha2 = 50,
        A = 97,
        C = 99,
        D = 100,
        E = 101,
        G = 103,
        H = 104,
        I = 105,
        L = 108,
        O = 111,
        P = 112,
        Q = 113,
        S = 115,
        T = 116,
        V = 118,
        W = 119,
        Y = 121,
        Z = 122,
        Delete = 127,
        Keypad1 = 257,
        Keypad2 = 258,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306,
        RightCommand = 309,
        LeftCommand = 310,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }

    public static class Input
    {
        // Keys and buttons share one table: keys as "key:<KeyCode>", buttons as "button:<name>".
        private static HashSet<string> held = new HashSet<string>();
        private static HashSet<string> down = new HashSet<string>();
        private static HashSet<string> up = new HashSet<string>();
        private static HashSet<string> pendingDown = new HashSet<string>();
        private static HashSet<string> pendingUp = new HashSet<string>();
        private static HashSet<string> taps = new HashSet<string>();

        public static Vector3 mousePosition { get; internal set; }

        public static bool multiTouchEnabled { get; set; } = true;

        internal static void Reset()
        {
            held.Clear();
            down.Clear();
            up.Clear();
            pendingDown.Clear();
            pendingUp.Clear();
            taps.Clear();
            mousePosition = Vector3.zero;
        }

        internal static string Key(KeyCode key)
        {
            return "key:" + key;
        }

        internal static string Button(string name)
        {
            return "button:" + name;
        }

        internal static void Press(string id, bool tap)
        {
            pendingDown.Add(id);
            pendingUp.Remove(id);
            if (tap)
            {
                taps.Add(id);
            }
        }

        internal static void Release(string id)
        {
            pendingUp.Add(id);
            taps.Remove(id);
        }

        internal static void BeginFrame()
        {
            down = pendingDown;
            up = pendingUp;
            pendingDown = new HashSet<string>();
            pendingUp = new HashSet<string>();
            held.UnionWith(down);
            held.ExceptWith(up);
        }

        internal static void EndFrame()
        {
            foreach (string id in down)
            {
                if (taps.Remove(id))
                {
                    pendingUp.Add(id);
                }
            }
            down.Clear();
            up.Clear();
        }

        private static string KeyFromName(string name)
        {
            string n = name.Replace(" ", "").ToLowerInvariant();
            switch (n)
            {
                case "up": return Key(KeyCode.UpArrow);
                case "down": return Key(KeyCode.DownArrow);
                case "left": return Key(KeyCode.LeftArrow);
                case "right": return Key(KeyCode.RightArrow);
                case "enter": return Key(KeyCode.Return);
            }
            foreach (KeyCode k in Enum.GetValues(typeof(KeyCode)))
            {
                if (k.ToString().ToLowerInvariant() == n)
                {
                    return Key(k);
                }
            }
            // An unknown key name yields an id that is never pressed, so the string lookups return
            // false, whereas Unity throws an ArgumentException.
            return "key:" + n;
        }

        public static bool GetKey(KeyCode key) { return held.Contains(Key(key)); }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(Key(key)); }

        public static bool GetKeyDown(string name) { return down.Contains(KeyFromName(name)); }

        public static bool GetKeyUp(KeyCode key) { return up.Contains(Key(key)); }

        public static bool GetKeyUp(string name) { return up.Contains(KeyFromName(name)); }

        /// <summary>
        /// Any button name is accepted and is down only if the host pressed it, whereas Unity
        /// throws for a button not set up in its input settings.
        /// </summary>
        public static bool GetButtonDown(string buttonName) { return down.Contains(Button(buttonName)); }

        public static bool GetButtonUp(string buttonName) { return up.Contains(Button(buttonName)); }

        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }

        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }

        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

        public static bool anyKey
        {
            get
            {
                foreach (string id in held)
                {
                    if (id.StartsWith("key:"))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        // The default axes: arrows or W/S, arrows or A/D.
        public static float GetAxisRaw(string axisName)
        {
            if (axisName == "Vertical")
            {
                return (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1f : 0f) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1f : 0f);
            }
            if (axisName == "Horizontal")
            {
                return (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1f : 0f) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1f : 0f);
            }
            // Any other axis reads 0 here, whereas Unity throws for an axis that is not set up.
            return 0f;
        }

        /// <summary>
        /// Returns the raw value with no smoothing, unlike Unity, which eases keyboard axes toward
        /// the target using the axis's sensitivity and gravity.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            return GetAxisRaw(axisName);
        }

        public static string[] GetJoystickNames()
        {
            // Always reports no joysticks, whatever is connected.
            return new string[0];
        }
    }
}
