// Stand-in for the Unity engine: colliders on simple shapes (spheres and boxes placed by their transform),
// ray and overlap queries, trigger messages, a straight-line NavMeshAgent and a perspective Camera.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        [NonSerialized] internal int m_Id = ++s_Ids;
        static int s_Ids;

        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        internal bool InWorld { get { return !m_Destroyed && enabled && m_GameObject.activeInHierarchy; } }

        internal virtual Shape GetShape() { return Shape.Sphere(transform.position, 0f); }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal override Shape GetShape()
        {
            Vector3 s = transform.lossyScale;
            float k = Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            return Shape.Sphere(transform.TransformPoint(center), radius * k);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;

        internal override Shape GetShape()
        {
            Vector3 s = transform.lossyScale;
            // The box is always centred on the transform's position: this stub has no center
            // offset, which Unity's BoxCollider applies.
            return Shape.Box(transform.position, transform.rotation,
                new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f);
        }
    }

    // A sphere (c, r) or an oriented box (c, unit axes u, half extents h), with its world bounding box.
    internal struct Shape
    {
        internal Vector3 c, h, min, max;
        internal Vector3[] u;
        internal float r;

        internal static Shape Sphere(Vector3 c, float r)
        {
            Vector3 e = new Vector3(r, r, r);
            return new Shape { c = c, r = r, min = c - e, max = c + e };
        }

        internal static Shape Box(Vector3 c, Quaternion q, Vector3 h)
        {
            var u = new[] { q * Vector3.right, q * Vector3.up, q * Vector3.forward };
            Vector3 e = Vector3.zero;
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    e[j] += Math.Abs(u[i][j]) * h[i];
            return new Shape { c = c, u = u, h = h, min = c - e, max = c + e };
        }

        internal Vector3 Closest(Vector3 p)
        {
            if (u == null)
                return c;
            Vector3 q = c, d = p - c;
            for (int i = 0; i < 3; i++)
                q += u[i] * Math.Clamp(Vector3.Dot(d, u[i]), -h[i], h[i]);
            return q;
        }

        internal bool Overlaps(Shape o)
        {
            for (int i = 0; i < 3; i++)
                if (min[i] > o.max[i] || o.min[i] > max[i])
                    return false;
            if (u == null)
                return (o.Closest(c) - c).sqrMagnitude <= (r + o.r) * (r + o.r);
            return o.u != null || (Closest(o.c) - o.c).sqrMagnitude <= o.r * o.r;
        }

        // Distance along a unit ray to the shape grown by radius; a ray that starts inside hits only when
        // radius > 0 (a sphere cast), at distance 0.
        internal bool Cast(Vector3 o, Vector3 d, float radius, out float t)
        {
            t = 0f;
            if (u == null)
            {
                Vector3 oc = o - c;
                float rr = r + radius, b = Vector3.Dot(oc, d), cc = oc.sqrMagnitude - rr * rr;
                if (cc <= 0f)
                    return radius > 0f;
                float disc = b * b - cc;
                t = -b - (float)Math.Sqrt(Math.Max(disc, 0f));
                return disc >= 0f && t >= 0f;
            }
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float lo = Vector3.Dot(o - c, u[i]), ld = Vector3.Dot(d, u[i]), hh = h[i] + radius;
                if (Math.Abs(ld) < 1e-8f)
                {
                    if (Math.Abs(lo) > hh)
                        return false;
                    continue;
                }
                float t1 = (-hh - lo) / ld, t2 = (hh - lo) / ld;
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
                if (tmin > tmax)
                    return false;
            }
            if (tmax < 0f)
                return false;
            if (tmin < 0f)
                return radius > 0f;
            t = tmin;
            return true;
        }
    }

    // No dynamics: forces are accepted and move nothing.
    public class Rigidbody : Component
    {
        public void AddForce(Vector3 f, ForceMode m)
        {
        }

        public void AddExplosionForce(float f, Vector3 p, float r, float u, ForceMode m)
        {
        }
    }

    public enum ForceMode
    {
        Impulse = 1
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;
        internal float m_Distance;

        public Vector3 point { get; set; }
        public Transform transform { get { return m_Collider?.transform; } }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            return Raycast(origin, direction, out RaycastHit _, maxDistance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = Cast(origin, direction, 0f, maxDistance, layerMask);
            hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
            return hits.Count > 0;
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            return Cast(origin, direction, 0f, maxDistance, layerMask).ToArray();
        }

        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance, int layerMask)
        {
            return Cast(origin, direction, radius, maxDistance, layerMask).ToArray();
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            var list = new List<Collider>();
            Shape s = Shape.Sphere(position, radius);
            foreach (Collider c in Engine.s_Colliders)
                if (c.InWorld && (layerMask & 1 << c.m_GameObject.layer) != 0 && s.Overlaps(c.GetShape()))
                    list.Add(c);
            return list.ToArray();
        }

        // Hits nearest first.
        static List<RaycastHit> Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            Vector3 d = direction.normalized;
            if (d.sqrMagnitude == 0f)
                return hits;
            foreach (Collider c in Engine.s_Colliders)
                if (c.InWorld && (layerMask & 1 << c.m_GameObject.layer) != 0 && c.GetShape().Cast(origin, d, radius, out float t) && t <= maxDistance)
                    hits.Add(new RaycastHit { m_Collider = c, m_Distance = t, point = origin + d * t });
            // Unity's RaycastAll and SphereCastAll return hits in no set order, while here they
            // always come sorted by distance.
            hits.Sort((a, b) => a.m_Distance.CompareTo(b.m_Distance));
            return hits;
        }

        // Pairs where either collider is a trigger and the two overlap; objects in one hierarchy line are
        // one body and do not touch. Entering and leaving pairs are told to both sides.
        static HashSet<(Collider, Collider)> s_Touching = new HashSet<(Collider, Collider)>();

        internal static void Clear() { s_Touching.Clear(); }

        /// <summary>
        /// No Rigidbody is needed here for a pair to trigger, whereas Unity sends trigger messages
        /// only when one of the two objects has a Rigidbody. OnTriggerStay is never sent here,
        /// while Unity sends it each physics step for as long as a pair keeps touching.
        /// </summary>
        internal static void Triggers()
        {
            var live = new List<Collider>();
            var shapes = new List<Shape>();
            foreach (Collider c in Engine.s_Colliders)
                if (c.InWorld)
                {
                    live.Add(c);
                    shapes.Add(c.GetShape());
                }
            var now = new HashSet<(Collider, Collider)>();
            var events = new List<(Collider, Collider, string)>();
            for (int i = 0; i < live.Count; i++)
            {
                if (!live[i].isTrigger)
                    continue;
                for (int j = 0; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    if (i == j || b.isTrigger && j < i || OneBody(a.transform, b.transform) || !shapes[i].Overlaps(shapes[j]))
                        continue;
                    var key = a.m_Id < b.m_Id ? (a, b) : (b, a);
                    if (now.Add(key) && !s_Touching.Contains(key))
                        events.Add((key.Item1, key.Item2, "OnTriggerEnter"));
                }
            }
            foreach ((Collider, Collider) key in s_Touching)
                if (!now.Contains(key) && key.Item1.InWorld && key.Item2.InWorld)
                    events.Add((key.Item1, key.Item2, "OnTriggerExit"));
            s_Touching = now;
            foreach ((Collider a, Collider b, string message) in events)
            {
                Tell(a, message, b);
                Tell(b, message, a);
            }
        }

        static bool OneBody(Transform a, Transform b)
        {
            for (Transform t = a; !(t is null); t = t.m_Parent)
                if (t == b)
                    return true;
            for (Transform t = b; !(t is null); t = t.m_Parent)
                if (t == a)
                    return true;
            return false;
        }

        // The collider's object gets the message, and the object of the Rigidbody above it if any.
        // As in Unity, disabled scripts get it too.
        static void Tell(Collider self, string message, Collider other)
        {
            if (!self.InWorld)
                return;
            GameObject g = self.m_GameObject;
            Engine.SendAll(g, message, other);
            if (g.GetComponent<Rigidbody>() is null)
                for (Transform t = g.transform.m_Parent; !(t is null); t = t.m_Parent)
                    if (!(t.m_GameObject.GetComponent<Rigidbody>() is null))
                    {
                        Engine.SendAll(t.m_GameObject, message, other);
                        break;
                    }
        }
    }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        // The ground is taken as flat and open everywhere: the point itself is on the mesh.
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition };
            return true;
        }
    }

    // Moves straight toward its destination on the horizontal plane at its speed each step, facing where
    // it goes, until within stoppingDistance. Stop() halts it for good (Unity 5: until Resume); turning
    // the agent off and on again clears its path.
    public class NavMeshAgent : Behaviour
    {
        [NonSerialized] bool m_HasPath, m_Stopped;
        [NonSerialized] Vector3 m_Destination, m_Velocity;

        public float speed { get; set; } = 3.5f;
        public float stoppingDistance { get; set; }
        public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        public Vector3 destination { get { return m_HasPath ? m_Destination : transform.position; } set { SetDestination(value); } }

        public bool SetDestination(Vector3 target)
        {
            if (!enabled || !m_GameObject.activeInHierarchy)
                return false;
            m_Destination = target;
            m_HasPath = true;
            return true;
        }

        public void Stop()
        {
            m_Stopped = true;
            m_Velocity = Vector3.zero;
        }

        public bool Warp(Vector3 p)
        {
            transform.position = p;
            m_HasPath = false;
            return true;
        }

        internal override void EnabledChanged()
        {
            m_HasPath = m_Stopped = false;
            m_Velocity = Vector3.zero;
        }

        internal void Move(float dt)
        {
            m_Velocity = Vector3.zero;
            if (!m_HasPath || m_Stopped)
                return;
            Vector3 p = transform.position, d = m_Destination - p;
            d.y = 0f;
            float dist = d.magnitude;
            if (dist <= stoppingDistance || dist < 1e-4f)
                return;
            d = d * (1f / dist);
            transform.position = p + d * Math.Min(speed * dt, dist - stoppingDistance);
            transform.rotation = Quaternion.LookRotation(d);
            m_Velocity = d * speed;
        }
    }

    // A perspective camera at its transform, over a screen of Screen.width x Screen.height pixels.
    public class Camera : Behaviour
    {
        /// <summary>
        /// The near plane is fixed at 0.3 units, which is Unity's default. Here it cannot be
        /// changed, as a Unity camera's nearClipPlane can.
        /// </summary>
        const float Near = 0.3f;

        public float fieldOfView { get; set; } = 60f;
        public float farClipPlane { get; set; } = 1000f;
        /// <summary>
        /// orthographicSize is only stored: this camera always projects in perspective, while a
        /// Unity camera can be set to orthographic and then uses this size.
        /// </summary>
        public float orthographicSize { get; set; } = 5f;
        public DepthTextureMode depthTextureMode { get; set; }

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject g in Engine.s_Live)
                    if (!g.m_Destroyed && g.tag == "MainCamera" && g.activeInHierarchy)
                    {
                        Camera c = g.GetComponent<Camera>();
                        if (!(c is null) && c.enabled)
                            return c;
                    }
                return null;
            }
        }

        float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }
        float Aspect { get { return Screen.width / (float)Screen.height; } }

        // The camera-space point at depth z under a viewport point (0..1).
        Vector3 Local(float vx, float vy, float z) { return new Vector3((2f * vx - 1f) * TanHalf * Aspect * z, (2f * vy - 1f) * TanHalf * z, z); }

        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 near = transform.rotation * Local(p.x / Screen.width, p.y / Screen.height, Near);
            return new Ray(transform.position + near, near);
        }

        public Vector3 ViewportToWorldPoint(Vector3 p) { return transform.position + transform.rotation * Local(p.x, p.y, p.z); }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float z = Math.Abs(l.z) < 1e-6f ? 1e-6f : l.z;
            return new Vector3((l.x / (z * TanHalf * Aspect) + 1f) * 0.5f * Screen.width, (l.y / (z * TanHalf) + 1f) * 0.5f * Screen.height, l.z);
        }
    }
}
