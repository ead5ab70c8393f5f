// Stand-in for the Unity engine: the runtime (messages, frames, coroutines, Invoke, Destroy, scene loads)
// and the host's control of it. The host registers a builder per build index, loads a scene, steps frames
// and sets the input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> s_Live = new List<GameObject>();
        internal static readonly List<Collider> s_Colliders = new List<Collider>();
        internal static readonly List<NavMeshAgent> s_Agents = new List<NavMeshAgent>();
        internal static readonly List<(Object, float)> s_Destroys = new List<(Object, float)>();
        internal static readonly List<Invocation> s_Invokes = new List<Invocation>();
        internal static readonly List<AsyncOperation> s_Loading = new List<AsyncOperation>();
        static readonly List<Coroutine> s_Routines = new List<Coroutine>();
        static readonly Dictionary<int, Action> s_Scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly Action Nothing = () => { };
        const float Epsilon = 1e-4f;
        internal static int s_LoadedLevel, s_PendingLoad = -1, s_Frame;
        static bool s_Deferring, s_InEndOfFrame;

        public static float StepSeconds { get; } = 0.02f;

        // Every live GameObject, active or not.
        public static IEnumerable<GameObject> Objects { get { return s_Live.FindAll(g => !g.m_Destroyed); } }

        public static void RegisterScene(int buildIndex, Action build) { s_Scenes[buildIndex] = build; }

        public static void LoadScene(int index) { Load(index); }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Ceiling(seconds / StepSeconds - 1e-4); n > 0; n--)
                Step();
        }

        public static void SetMouse(float x, float y) { Input.s_Mouse = new Vector3(x, y, 0f); }

        // The press is seen by GetMouseButtonDown in the next frame; the button is held until let go.
        public static void MouseButton(int button, bool down)
        {
            if (down)
            {
                if (!Input.s_Held[button])
                    Input.s_PendingDown[button] = true;
                Input.s_Held[button] = true;
                Input.s_PendingUp[button] = false;
            }
            else if (Input.s_PendingDown[button])
                Input.s_PendingUp[button] = true;
            else
                Input.s_Held[button] = false;
        }

        // Down for the next frame only.
        public static void PressKey(KeyCode k) { Input.s_PendingKeys.Add(k); }

        public static void HoldKey(KeyCode k, bool down)
        {
            if (!down)
                Input.s_Keys.Remove(k);
            else if (Input.s_Keys.Add(k))
                Input.s_PendingKeys.Add(k);
        }

        public static void Reset()
        {
            foreach (GameObject g in s_Live)
            {
                g.m_Destroyed = true;
                foreach (Component c in g.m_Components)
                    c.m_Destroyed = true;
            }
            s_Live.Clear();
            s_Colliders.Clear();
            s_Agents.Clear();
            s_Destroys.Clear();
            s_Invokes.Clear();
            s_Loading.Clear();
            s_Routines.Clear();
            s_Scenes.Clear();
            s_LoadedLevel = s_Frame = 0;
            s_PendingLoad = -1;
            s_Deferring = s_InEndOfFrame = false;
            Time.s_TimeD = Time.s_UnscaledD = 0.0;
            Time.Advance(0.0, 0.0);
            Time.s_Scale = 1f;
            Time.s_Delta = Time.s_UnscaledDelta = StepSeconds;
            Input.Clear();
            Physics.Clear();
            PlayerPrefs.Reload();
        }

        // One frame: Starts, Updates, coroutines, Invokes, agents, triggers, end-of-frame coroutines,
        // destroys and scene loads; then input edges clear and time advances.
        public static void Step()
        {
            // Among the messages Step sends itself there is no FixedUpdate or LateUpdate, both of
            // which Unity calls each frame, so script code placed there is not run by this loop.
            s_Frame++;
            Time.s_Delta = StepSeconds * Time.s_Scale;
            Time.s_UnscaledDelta = StepSeconds;
            Input.BeginFrame();
            foreach (MonoBehaviour b in Behaviours())
                if (b.m_OnEnabled && !b.m_Destroyed && !b.m_Started)
                {
                    b.m_Started = true;
                    if (Send(b, "Start") is IEnumerator e)
                        b.StartCoroutine(e);
                }
            Physics.Triggers();
            // A script enabled during this pass gets its first Update in the next frame.
            foreach (MonoBehaviour b in Behaviours().FindAll(b => b.m_OnEnabled && !b.m_Destroyed && b.m_Started))
                if (b.m_OnEnabled && !b.m_Destroyed)
                    CallUpdate(b);
            RunRoutines();
            RunInvokes();
            foreach (NavMeshAgent a in s_Agents.ToArray())
                if (!a.m_Destroyed && a.enabled && a.m_GameObject.activeInHierarchy)
                    a.Move(Time.s_Delta);
            s_InEndOfFrame = true;
            RunRoutines();
            s_InEndOfFrame = false;
            RunDestroys();
            if (s_PendingLoad >= 0)
            {
                int i = s_PendingLoad;
                s_PendingLoad = -1;
                Load(i);
            }
            // Progress climbs by 0.3 a frame to 0.9, and the scene loads on the frame after that:
            // from 0 it reads 0.3, 0.6 and 0.9, then loads on the fourth frame. Unity's progress
            // follows the real loading work and holds at 0.9 while allowSceneActivation is false,
            // which this loop does not check.
            foreach (AsyncOperation op in s_Loading.ToArray())
                if (op.m_Progress < 0.9f)
                    op.m_Progress = Math.Min(0.9f, op.m_Progress + 0.3f);
                else
                {
                    s_Loading.Remove(op);
                    Load(op.m_Level);
                    op.m_Progress = 1f;
                    op.m_Done = true;
                }
            Input.EndFrame();
            Time.Advance(StepSeconds * (double)Time.s_Scale, StepSeconds);
            s_Live.RemoveAll(g => g.m_Destroyed);
            s_Colliders.RemoveAll(c => c.m_Destroyed);
            s_Agents.RemoveAll(a => a.m_Destroyed);
        }

        internal static void Register(GameObject g) { s_Live.Add(g); }

        // Every root not kept by DontDestroyOnLoad goes; the builder's objects wake once it has set them all up.
        static void Load(int index)
        {
            if (!s_Scenes.TryGetValue(index, out Action build))
            {
                Console.Error.WriteLine("Scene " + index + " couldn't be loaded: no builder is registered for it.");
                return;
            }
            foreach (GameObject g in s_Live.ToArray())
                if (!g.m_Destroyed && g.transform.m_Parent is null && !g.m_Kept)
                    Kill(g);
            s_LoadedLevel = index;
            s_Deferring = true;
            try
            {
                build();
            }
            finally
            {
                s_Deferring = false;
            }
            foreach (GameObject g in s_Live.ToArray())
                if (!g.m_Destroyed && g.transform.m_Parent is null)
                    Sync(g);
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject g in s_Live)
                if (!g.m_Destroyed)
                    foreach (Component c in g.m_Components)
                        if (c is MonoBehaviour b)
                            list.Add(b);
            return list;
        }

        // Brings each script of the hierarchy in line with its object's state: Awake once when first
        // active, OnEnable/OnDisable when the effective enabled state changes; coroutines end when inactive.
        internal static void Sync(GameObject g)
        {
            if (s_Deferring)
                return;
            var list = new List<Component>();
            Gather(g, list);
            foreach (Component c in list)
                Sync(c);
        }

        static void Gather(GameObject g, List<Component> list)
        {
            list.AddRange(g.m_Components);
            foreach (Transform t in g.transform.m_Children)
                Gather(t.m_GameObject, list);
        }

        internal static void Sync(Component c)
        {
            if (s_Deferring || !(c is MonoBehaviour b) || b.m_Destroyed)
                return;
            GameObject g = b.m_GameObject;
            if (!b.m_Awoken && g.activeInHierarchy)
            {
                b.m_Awoken = true;
                Send(b, "Awake");
            }
            bool on = b.m_Enabled && b.m_Awoken && !b.m_Destroyed && g.activeInHierarchy;
            if (on != b.m_OnEnabled)
            {
                b.m_OnEnabled = on;
                Send(b, on ? "OnEnable" : "OnDisable");
            }
            if (!g.activeInHierarchy)
                b.StopAllCoroutines();
        }

        internal static void Kill(Object o)
        {
            // A Transform is passed over silently here, whereas Unity logs an error that
            // destroying the transform component is not allowed.
            if (o is null || o.m_Destroyed || o is Transform)
                return;
            if (o is GameObject g)
            {
                g.m_Dying = true;
                Sync(g);
                g.transform.m_Parent?.m_Children.Remove(g.transform);
                Finish(g);
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour b && b.m_OnEnabled)
                {
                    b.m_OnEnabled = false;
                    Send(b, "OnDisable");
                }
                c.m_GameObject.m_Components.Remove(c);
                End(c);
            }
            else
                o.m_Destroyed = true;
        }

        static void Finish(GameObject g)
        {
            foreach (Transform t in g.transform.m_Children.ToArray())
                Finish(t.m_GameObject);
            foreach (Component c in g.m_Components.ToArray())
                End(c);
            g.m_Destroyed = true;
        }

        /// <summary>
        /// End marks the component destroyed and stops its coroutines but sends no OnDestroy,
        /// whereas Unity calls OnDestroy on each awakened script when it or its object is
        /// destroyed.
        /// </summary>
        static void End(Component c)
        {
            c.m_Destroyed = true;
            if (c is MonoBehaviour b)
                b.StopAllCoroutines();
        }

        static void RunDestroys()
        {
            for (int round = 0; round < 100; round++)
            {
                List<(Object, float)> due = s_Destroys.FindAll(d => d.Item2 <= Time.s_Time + Epsilon);
                if (due.Count == 0)
                    return;
                s_Destroys.RemoveAll(d => d.Item2 <= Time.s_Time + Epsilon);
                foreach ((Object o, float _) in due)
                    Kill(o);
            }
        }

        // Messages are found by name on any access level, the most derived declaration first.
        internal static MethodInfo Method(Type type, string name, int args)
        {
            var key = (type, name, args);
            if (!s_Methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && mi.GetParameters().Length == args && !mi.IsGenericMethodDefinition)
                        {
                            m = mi;
                            break;
                        }
                s_Methods[key] = m;
            }
            return m;
        }

        // As Unity does, an exception in a script is reported and the frame goes on.
        internal static object Send(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo m = Method(b.GetType(), name, args.Length);
            if (m == null)
                return null;
            try
            {
                return m.Invoke(b, args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Report(b, name, e.InnerException);
                return null;
            }
        }

        internal static void SendAll(GameObject g, string name, object arg)
        {
            foreach (Component c in g.m_Components.ToArray())
                if (c is MonoBehaviour b && !b.m_Destroyed && b.m_Awoken)
                    Send(b, name, arg);
        }

        static void Report(MonoBehaviour b, string where, Exception e)
        {
            Console.Error.WriteLine("Exception in " + b.GetType().Name + "." + where + " on '" + b.name + "': " + e);
        }

        static void CallUpdate(MonoBehaviour b)
        {
            if (b.m_Update == null)
            {
                MethodInfo m = Method(b.GetType(), "Update", 0);
                b.m_Update = m == null || m.ReturnType != typeof(void) ? Nothing : (Action)Delegate.CreateDelegate(typeof(Action), b, m);
            }
            try
            {
                b.m_Update();
            }
            catch (Exception e)
            {
                Report(b, "Update", e);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine)
        {
            if (routine == null)
                return null;
            if (!b.m_GameObject.activeInHierarchy)
            {
                Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + b.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { m_Owner = b };
            c.m_Stack.Push(routine);
            b.m_Coroutines.Add(c);
            s_Routines.Add(c);
            Advance(c);
            return c;
        }

        // Runs the coroutine to its next yield and notes what it waits for; a yielded IEnumerator runs nested.
        static void Advance(Coroutine c)
        {
            c.m_EndOfFrame = false;
            c.m_WaitFor = null;
            c.m_Op = null;
            c.m_ReadyTime = float.NegativeInfinity;
            c.m_ReadyFrame = s_Frame + 1;
            while (!c.m_Done)
            {
                IEnumerator top = c.m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(c.m_Owner, "coroutine", e);
                    c.m_Stack.Clear();
                    more = false;
                }
                if (c.m_Done)
                    return;
                if (!more)
                {
                    if (c.m_Stack.Count > 0)
                        c.m_Stack.Pop();
                    if (c.m_Stack.Count > 0)
                        continue;
                    c.m_Done = true;
                    c.m_Owner.m_Coroutines.Remove(c);
                    foreach (Coroutine w in s_Routines.ToArray())
                        if (w.m_WaitFor == c && !w.m_Done)
                            Advance(w);
                    return;
                }
                switch (top.Current)
                {
                    case IEnumerator nested:
                        c.m_Stack.Push(nested);
                        continue;
                    case WaitForSeconds w:
                        c.m_ReadyTime = Time.s_Time + w.m_Seconds;
                        break;
                    case WaitForEndOfFrame _:
                        c.m_EndOfFrame = true;
                        c.m_ReadyFrame = s_InEndOfFrame ? s_Frame + 1 : s_Frame;
                        break;
                    case Coroutine inner:
                        if (inner.m_Done)
                            continue;
                        c.m_WaitFor = inner;
                        break;
                    case AsyncOperation op:
                        c.m_Op = op;
                        break;
                }
                return;
            }
        }

        static void RunRoutines()
        {
            int n = s_Routines.Count;
            for (int i = 0; i < n; i++)
            {
                Coroutine c = s_Routines[i];
                if (!c.m_Done && c.m_EndOfFrame == s_InEndOfFrame && s_Frame >= c.m_ReadyFrame && Time.s_Time >= c.m_ReadyTime - Epsilon
                    && (c.m_WaitFor == null || c.m_WaitFor.m_Done) && (c.m_Op == null || c.m_Op.m_Done))
                    Advance(c);
            }
            s_Routines.RemoveAll(c => c.m_Done);
        }

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour target;
            internal readonly string name;
            internal readonly float rate;
            internal float time;
            internal bool done;

            internal Invocation(MonoBehaviour target, string name, float delay, float rate)
            {
                this.target = target;
                this.name = name;
                this.rate = rate;
                time = Time.s_Time + delay;
            }
        }

        // Due calls in scaled time; a repeating one catches up if several periods fell in one frame.
        static void RunInvokes()
        {
            int n = s_Invokes.Count;
            for (int i = 0; i < n; i++)
            {
                Invocation v = s_Invokes[i];
                for (int k = 0; k < 100 && !v.done && !v.target.m_Destroyed && Time.s_Time >= v.time - Epsilon; k++)
                {
                    if (v.rate < 0f)
                        v.done = true;
                    else
                        v.time += Math.Max(v.rate, 1e-3f);
                    if (Method(v.target.GetType(), v.name, 0) == null)
                    {
                        Console.Error.WriteLine("Trying to Invoke method: " + v.target.GetType().Name + "." + v.name + " couldn't be called.");
                        v.done = true;
                    }
                    else
                        Send(v.target, v.name);
                }
            }
            s_Invokes.RemoveAll(v => v.done || v.target.m_Destroyed);
        }
    }
}
