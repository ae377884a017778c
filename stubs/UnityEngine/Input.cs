// Stand-in for the Unity engine (UnityEngine): Input. A key press is raised by the caller with
// PressKey and is down during the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32 }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static void PressKey(KeyCode key) { down.Add(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        internal static void EndFrame() { down.Clear(); }
    }
}
