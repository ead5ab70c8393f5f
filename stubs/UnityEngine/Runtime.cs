// Stand-in for the Unity engine: time, application and scene loading, yield instructions, logging,
// PlayerPrefs, input and layers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        internal static float s_Time, s_Unscaled, s_Delta = 0.02f, s_UnscaledDelta = 0.02f, s_Scale = 1f;
        internal static double s_TimeD, s_UnscaledD;

        // Summed in double so that steps add up without drift.
        internal static void Advance(double scaled, double unscaled)
        {
            s_Time = (float)(s_TimeD += scaled);
            s_Unscaled = (float)(s_UnscaledD += unscaled);
        }

        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_Delta; } }
        public static float unscaledTime { get { return s_Unscaled; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDelta; } }
        /// <summary>
        /// Here this is the summed unscaled step time. In Unity, realtimeSinceStartup is the real
        /// clock time since startup.
        /// </summary>
        public static float realtimeSinceStartup { get { return s_Unscaled; } }
        public static float timeScale { get { return s_Scale; } set { s_Scale = Math.Max(0f, value); } }
    }

    public enum ThreadPriority
    {
        Low = 0
    }

    public static class Application
    {
        public static ThreadPriority backgroundLoadingPriority { get; set; }
        public static int loadedLevel { get { return Engine.s_LoadedLevel; } }

        // The scene changes at the end of the current frame.
        public static void LoadLevel(int index) { Engine.s_PendingLoad = index; }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            var op = new AsyncOperation { m_Level = index };
            Engine.s_Loading.Add(op);
            return op;
        }

        // The folder named by GAME_DATA_PATH, else one under the user's home.
        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(p))
                    p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".game-data");
                Directory.CreateDirectory(p);
                return p;
            }
        }

        /// <summary>
        /// Only prints the script. Unity's ExternalEval ran it as JavaScript in the web page
        /// hosting the player.
        /// </summary>
        public static void ExternalEval(string script) { Console.WriteLine("ExternalEval: " + script); }
        /// <summary>
        /// Only prints a line, and the program keeps running. In Unity, Quit closes the player.
        /// </summary>
        public static void Quit() { Console.WriteLine("Application.Quit"); }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal readonly Stack<System.Collections.IEnumerator> m_Stack = new Stack<System.Collections.IEnumerator>();
        internal bool m_Done, m_EndOfFrame;
        internal int m_ReadyFrame;
        internal float m_ReadyTime;
        internal Coroutine m_WaitFor;
        internal AsyncOperation m_Op;

        internal Coroutine()
        {
        }
    }

    // Progress rises over a few frames, then the scene loads and it is done.
    public class AsyncOperation : YieldInstruction
    {
        internal int m_Level;
        internal float m_Progress;
        internal bool m_Done;

        public float progress { get { return m_Progress; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message == null ? "Null" : message.ToString()); }
    }

    // Kept in PlayerPrefs.txt under persistentDataPath: one "key<TAB>value" line per key, with \ \t \n \r escaped.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> s_Data;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        internal static void Reload()
        {
            s_Data = new Dictionary<string, string>();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0)
                        s_Data[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                }
        }

        static Dictionary<string, string> Data
        {
            get
            {
                if (s_Data == null)
                    Reload();
                return s_Data;
            }
        }

        public static string GetString(string k) { return Data.TryGetValue(k, out string v) ? v : ""; }

        public static void SetString(string k, string v)
        {
            Data[k] = v ?? "";
            // Each change is written to the file at once. Unity keeps changes in memory and writes
            // them on PlayerPrefs.Save or when the application quits.
            Save();
        }

        public static void DeleteAll()
        {
            Data.Clear();
            Save();
        }

        static void Save()
        {
            var sb = new StringBuilder();
            foreach (KeyValuePair<string, string> p in s_Data)
                sb.Append(Escape(p.Key)).Append('\t').Append(Escape(p.Value)).Append('\n');
            File.WriteAllText(FilePath, sb.ToString());
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    c = s[++i];
                    c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }

    // Codes as Unity numbers them.
    public enum KeyCode
    {
        None = 0,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        LeftShift = 304,
        Mouse0 = 323, Mouse1, Mouse2
    }

    // The state the host sets through Engine: a press is seen as "down" during the next frame.
    public static class Input
    {
        internal static Vector3 s_Mouse;
        internal static readonly bool[] s_Held = new bool[3], s_Down = new bool[3], s_PendingDown = new bool[3], s_PendingUp = new bool[3];
        internal static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>(), s_KeysDown = new HashSet<KeyCode>(), s_PendingKeys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get { return s_Mouse; } }
        public static bool GetMouseButton(int b) { return b >= 0 && b < 3 && (s_Held[b] || s_Down[b]); }
        public static bool GetMouseButtonDown(int b) { return b >= 0 && b < 3 && s_Down[b]; }

        public static bool GetKey(KeyCode k)
        {
            return k >= KeyCode.Mouse0 && k <= KeyCode.Mouse2 ? GetMouseButton(k - KeyCode.Mouse0) : s_Keys.Contains(k) || s_KeysDown.Contains(k);
        }

        public static bool GetKeyDown(KeyCode k)
        {
            return k >= KeyCode.Mouse0 && k <= KeyCode.Mouse2 ? GetMouseButtonDown(k - KeyCode.Mouse0) : s_KeysDown.Contains(k);
        }

        internal static void BeginFrame()
        {
            for (int i = 0; i < 3; i++)
            {
                s_Down[i] = s_PendingDown[i];
                s_PendingDown[i] = false;
            }
            s_KeysDown.UnionWith(s_PendingKeys);
            s_PendingKeys.Clear();
        }

        // A button let go before its down frame is held through that frame.
        internal static void EndFrame()
        {
            for (int i = 0; i < 3; i++)
            {
                s_Down[i] = false;
                if (s_PendingUp[i] && !s_PendingDown[i])
                    s_Held[i] = s_PendingUp[i] = false;
            }
            s_KeysDown.Clear();
        }

        internal static void Clear()
        {
            s_Mouse = Vector3.zero;
            Array.Clear(s_Held);
            Array.Clear(s_Down);
            Array.Clear(s_PendingDown);
            Array.Clear(s_PendingUp);
            s_Keys.Clear();
            s_KeysDown.Clear();
            s_PendingKeys.Clear();
        }
    }

    public struct LayerMask
    {
        // The built-in layers and those the game's code names.
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "Damageable", "Ground", "MouseRay", "environmentFX" };

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int i = Array.IndexOf(s_Names, n);
                if (i >= 0)
                    mask |= 1 << i;
            }
            return mask;
        }
    }
}
