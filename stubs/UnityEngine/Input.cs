// Stand-in for the Unity engine: keyboard input, fed by the host one frame at a time through Engine.Frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None, Space, A, B, D, K, L, N, R, S, W, Z,
        UpArrow, DownArrow, LeftArrow, RightArrow, F1, F2, F3, F4, Escape
    }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>
        /// Held in this frame and not in the one before.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);

        /// <summary>
        /// The default axes: Horizontal from Right/D (+1) and Left/A (-1), Vertical from Up/W (+1) and Down/S (-1).
        /// </summary>
        public static float GetAxisRaw(string axisName) => axisName == "Horizontal"
            ? Axis(KeyCode.RightArrow, KeyCode.D, KeyCode.LeftArrow, KeyCode.A)
            : Axis(KeyCode.UpArrow, KeyCode.W, KeyCode.DownArrow, KeyCode.S);

        static float Axis(KeyCode plus, KeyCode plus2, KeyCode minus, KeyCode minus2)
            => (GetKey(plus) || GetKey(plus2) ? 1 : 0) - (GetKey(minus) || GetKey(minus2) ? 1 : 0);

        internal static void Hold(KeyCode[] keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }
    }
}
