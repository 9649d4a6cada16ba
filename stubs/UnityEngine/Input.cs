// Stand-in for Unity's Input: nothing is pressed or touched unless the host sets it for the frame.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only a few of Unity's key codes are defined here, with the same numeric values Unity uses.
    /// </summary>
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        A = 97,
        B = 98,
        D = 100,
        K = 107,
        S = 115,
        F4 = 285,
        F5 = 286,
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4,
    }

    /// <summary>
    /// Only three of the fields on Unity's Touch are kept here.
    /// </summary>
    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        // Set by the host; cleared by the host when the frame's input is over.
        public static readonly List<Touch> Touches = new List<Touch>();
        public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> KeysUp = new HashSet<KeyCode>();
        public static readonly HashSet<int> MouseButtonsHeld = new HashSet<int>();
        public static readonly HashSet<int> MouseButtonsDown = new HashSet<int>();
        public static readonly HashSet<int> MouseButtonsUp = new HashSet<int>();
        public static Vector3 mousePosition;

        public static int touchCount
        {
            get { return Touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return Touches[index];
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return KeysDown.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return KeysUp.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return MouseButtonsHeld.Contains(button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return MouseButtonsDown.Contains(button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return MouseButtonsUp.Contains(button);
        }
    }
}
