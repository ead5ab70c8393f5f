// Stand-in for the TeamUtility InputManager asset: its "Default" configuration, read from the engine's input state.
using System.Collections.Generic;
using UnityEngine;

namespace TeamUtility.IO
{
    public class AxisConfiguration
    {
        internal readonly string name;
        public KeyCode positive;
        public KeyCode negative;

        internal AxisConfiguration(string name, KeyCode positive, KeyCode negative)
        {
            this.name = name;
            this.positive = positive;
            this.negative = negative;
        }

        internal float Value { get { return (Input.GetKey(positive) ? 1f : 0f) - (Input.GetKey(negative) ? 1f : 0f); } }
    }

    public class InputConfiguration
    {
        internal readonly string name;
        internal readonly List<AxisConfiguration> axes = new List<AxisConfiguration>();

        internal InputConfiguration(string name) { this.name = name; }
    }

    public class InputManager : MonoBehaviour
    {
        // The keys the game's hints name: WASD to move, Q for the first ability, E for the first
        // deployment, M for the tactical view. MouseScroll is the mouse wheel, which has no key.
        static readonly InputConfiguration s_Default = Default();

        static InputConfiguration Default()
        {
            var c = new InputConfiguration("Default");
            c.axes.Add(new AxisConfiguration("Horizontal", KeyCode.D, KeyCode.A));
            c.axes.Add(new AxisConfiguration("Vertical", KeyCode.W, KeyCode.S));
            c.axes.Add(new AxisConfiguration("MouseScroll", KeyCode.None, KeyCode.None));
            c.axes.Add(new AxisConfiguration("Ability 1", KeyCode.Q, KeyCode.None));
            c.axes.Add(new AxisConfiguration("Ability 2", KeyCode.R, KeyCode.None));
            c.axes.Add(new AxisConfiguration("Ability 3", KeyCode.F, KeyCode.None));
            c.axes.Add(new AxisConfiguration("Deployment 1", KeyCode.E, KeyCode.None));
            c.axes.Add(new AxisConfiguration("Deployment 2", KeyCode.Z, KeyCode.None));
            c.axes.Add(new AxisConfiguration("Deployment 3", KeyCode.X, KeyCode.None));
            c.axes.Add(new AxisConfiguration("Deployment 4", KeyCode.C, KeyCode.None));
            c.axes.Add(new AxisConfiguration("Map", KeyCode.M, KeyCode.None));
            c.axes.Add(new AxisConfiguration("Submit", KeyCode.Return, KeyCode.None));
            c.axes.Add(new AxisConfiguration("Cancel", KeyCode.Escape, KeyCode.None));
            return c;
        }

        public static AxisConfiguration GetAxisConfiguration(string inputConfigName, string axisName)
        {
            return inputConfigName == s_Default.name ? s_Default.axes.Find(a => a.name == axisName) : null;
        }

        static AxisConfiguration Axis(string name) { return GetAxisConfiguration(s_Default.name, name); }

        // Digital axes: -1, 0 or 1 as the keys are held.
        public static float GetAxis(string name) { return Axis(name)?.Value ?? 0f; }
        /// <summary>
        /// In this stub GetAxisRaw returns the same unsmoothed -1, 0 or 1 as GetAxis; the
        /// TeamUtility InputManager smooths digital axes in GetAxis by sensitivity and gravity and
        /// keeps the raw value for GetAxisRaw.
        /// </summary>
        public static float GetAxisRaw(string name) { return GetAxis(name); }

        public static bool GetButtonDown(string name)
        {
            AxisConfiguration a = Axis(name);
            return a != null && a.positive != KeyCode.None && Input.GetKeyDown(a.positive);
        }

        public static bool GetMouseButton(int index) { return Input.GetMouseButton(index); }
        public static bool GetMouseButtonDown(int index) { return Input.GetMouseButtonDown(index); }
        public static Vector3 mousePosition { get { return Input.mousePosition; } }
    }
}
