// Stand-in for Unity's input system devices (UnityEngine.InputSystem), written from this library's calls; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public class InputDevice
    {
        public string layout { get; }

        internal InputDevice(string layout) => this.layout = layout;
    }

    public class Gamepad : InputDevice
    {
        internal Gamepad(string layout) : base(layout)
        {
        }
    }

    public static class InputSystem
    {
        /// <summary>
        /// Each known layout and the layout it is based on.
        /// </summary>
        private static readonly Dictionary<string, string> BaseLayouts = new Dictionary<string, string>
        {
            ["DualShock4GamepadHID"] = "DualShockGamepad",
            ["DualSenseGamepadHID"] = "DualShockGamepad",
            ["DualShockGamepad"] = "Gamepad",
            ["SwitchProControllerHID"] = "Gamepad",
            ["XInputControllerWindows"] = "XInputController",
            ["XInputController"] = "Gamepad",
        };

        /// <summary>
        /// Adds a gamepad of the given layout, as the host does when a pad is plugged in.
        /// </summary>
        public static InputDevice AddDevice(string layout) => new Gamepad(layout);

        public static bool IsFirstLayoutBasedOnSecond(string firstLayoutName, string secondLayoutName)
        {
            for (string layout = firstLayoutName; layout != null; BaseLayouts.TryGetValue(layout, out layout))
            {
                if (layout == secondLayoutName) return true;
            }

            return false;
        }
    }
}

namespace UnityEngine.InputSystem.Users
{
    public readonly struct InputUser
    {
        private static uint _lastID;

        public uint id { get; }

        private InputUser(uint id) => this.id = id;

        /// <summary>
        /// Pairs the device with a new user, who gets the next id.
        /// </summary>
        public static InputUser PerformPairingWithDevice(InputDevice device) => new InputUser(++_lastID);
    }
}
