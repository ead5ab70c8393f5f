/*
 * Types for scanning player input: callback delegates that return a bool, flags choosing which
 * device kinds to scan, the settings a scan starts with, and the result it reports.
 */
using UnityEngine;

namespace TeamUtility.IO
{
    public delegate bool ScanHandler(ScanResult result);
    public delegate bool KeyScanHandler(KeyCode key, object[] userData);
    public delegate bool AxisScanHandler(int axis, object[] userData);

    /// <summary>
    /// Each nonzero member is a distinct bit, so kinds combine with |; for example, Key |
    /// JoystickAxis is 10.
    /// </summary>
    [System.FlagsAttribute]
    public enum ScanFlags
    {
        None = 0,
        Key = 2,
        JoystickButton = 4,
        JoystickAxis = 8,
        MouseAxis = 16
    }

    public struct ScanSettings
    {
        public ScanFlags scanFlags;
        public int joystick;
        public float timeout;
        public string cancelScanButton;
        public object userData;
    }

    public struct ScanResult
    {
        public ScanFlags scanFlags;
        public KeyCode key;
        public int joystick;
        public int joystickAxis;
        public int mouseAxis;
        public object userData;
    }
}
