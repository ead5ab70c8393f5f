/*
 * Enumerations describing input bindings: the device, D-pad and trigger directions, the event and
 * state of a press, and how an input is read.
 */
using UnityEngine;

namespace TeamUtility.IO
{
    public enum InputDPADAxis
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// Diagonals follow the four directions, so Left_Up is 4 and Any is 8.
    /// </summary>
    public enum InputDPADButton
    {
        Left,
        Right,
        Up,
        Down,
        Left_Up,
        Right_Up,
        Left_Down,
        Right_Down,
        Any
    }

    public enum InputDevice
    {
        KeyboardAndMouse,
        Joystick
    }

    public enum InputEventType
    {
        Axis,
        Button,
        Key
    }

    public enum InputState
    {
        Pressed,
        Released,
        Held
    }

    public enum InputTriggerAxis
    {
        Left,
        Right
    }

    public enum InputTriggerButton
    {
        Left,
        Right,
        Any
    }

    public enum InputType
    {
        Button,
        MouseAxis,
        DigitalAxis,
        AnalogAxis,
        RemoteAxis,
        RemoteButton,
        AnalogButton
    }
}
