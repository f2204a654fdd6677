// Stand-in for Unity's Input System: the InputValue of a PlayerInput message, and InputAction bound to a gamepad
// control; the host (example/) presses a control by its path and each enabled action bound to it is performed.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public class InputValue
    {
        readonly object value;
        public InputValue(object value) { this.value = value; }
        public T Get<T>() where T : struct { return (T)value; }
        public bool isPressed { get { return value is float f && f >= 0.5f; } }
    }

    public class InputAction
    {
        public struct CallbackContext
        {
        }

        readonly string binding;
        public event Action<CallbackContext> performed;

        public InputAction(string name = null, string binding = null) { this.binding = binding; }

        public void Enable() { if (!InputSystem.enabledActions.Contains(this)) InputSystem.enabledActions.Add(this); }
        public void Disable() { InputSystem.enabledActions.Remove(this); }

        internal void Perform(string path) { if (path == binding) performed?.Invoke(new CallbackContext()); }
    }

    public static class InputSystem
    {
        internal static readonly List<InputAction> enabledActions = new List<InputAction>();

        public static void Press(string path)
        {
            foreach (InputAction action in enabledActions.ToArray()) action.Perform(path);
        }
    }
}
