// Stand-in for Unity: Input over key states that the host (example/) sets, KeyCode, Cursor and PlayerPrefs in memory.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only a subset of Unity's key codes exists here, so names such as Mouse0 or F1 are not known
    /// keys.
    /// </summary>
    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space, Comma, Minus, Period, Slash,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadEnter,
        UpArrow, DownArrow, RightArrow, LeftArrow,
        RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), frameHeld = new HashSet<KeyCode>(), previous = new HashSet<KeyCode>();

        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed) held.Add(key);
            else held.Remove(key);
        }

        internal static void Reset()
        {
            held.Clear();
            frameHeld.Clear();
            previous.Clear();
        }

        internal static void NextFrame()
        {
            previous.Clear();
            previous.UnionWith(frameHeld);
            frameHeld.Clear();
            frameHeld.UnionWith(held);
        }

        public static bool GetKey(KeyCode key) { return frameHeld.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return frameHeld.Contains(key) && !previous.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !frameHeld.Contains(key) && previous.Contains(key); }
    }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and are lost when the process ends, unlike Unity, which saves
        /// PlayerPrefs to disk.
        /// </summary>
        internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public static string GetString(string key) { return values.TryGetValue(key, out string value) ? value : ""; }
        public static void SetString(string key, string value) { values[key] = value; }
    }
}
