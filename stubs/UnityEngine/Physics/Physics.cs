// Stand-in for Unity's Physics: ray and sphere casts against the colliders, and the trigger messages of each fixed step.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        internal Collider m_Collider;

        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
    }

    public class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        static List<RaycastHit> CastAll(Ray ray, float radius, float maxDistance, int layerMask, Collider ignore)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Collider.s_All.ToArray())
            {
                if (c == ignore || !c.Live || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float d;
                Vector3 n;
                if (!Geometry.Ray(ray, radius, c.Shape(), out d, out n) || d > maxDistance) continue;
                hits.Add(new RaycastHit { m_Collider = c, distance = d, normal = n, point = ray.GetPoint(d) - n * radius });
            }
            // Hits come nearest first, so Cast takes the closest and SphereCastAll returns them
            // sorted, while Unity leaves the order of SphereCastAll's results undefined.
            hits.Sort((x, y) => x.distance.CompareTo(y.distance));
            return hits;
        }

        internal static bool Cast(Ray ray, float radius, float maxDistance, int layerMask, Collider ignore, out RaycastHit hitInfo)
        {
            List<RaycastHit> hits = CastAll(ray, radius, maxDistance, layerMask, ignore);
            hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
            return hits.Count > 0;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Cast(ray, 0f, maxDistance, layerMask, null, out hitInfo);
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Cast(new Ray(origin, direction), 0f, maxDistance, layerMask, null, out hitInfo);
        }

        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance, int layerMask)
        {
            return CastAll(ray, radius, maxDistance, layerMask, null).ToArray();
        }
    }

    /// The trigger pairs: each fixed step, overlapping colliders where one is a trigger and one
    /// moves (it has a rigid body or is a character controller) get OnTriggerEnter, then
    /// OnTriggerStay each step, then OnTriggerExit when they part. A pair whose collider is
    /// disabled, deactivated or destroyed is dropped without a message.
    internal static class Triggers
    {
        static readonly Dictionary<long, Collider[]> s_Pairs = new Dictionary<long, Collider[]>();

        static bool Moves(Collider c) { return c is CharacterController || c.attachedRigidbody != null; }

        static long Key(Collider a, Collider b)
        {
            int x = a.GetInstanceID(), y = b.GetInstanceID();
            return x < y ? ((long)x << 32) | (uint)y : ((long)y << 32) | (uint)x;
        }

        internal static void Step()
        {
            List<Collider> all = Collider.s_All.FindAll(c => c.Live);
            HashSet<Collider> movers = new HashSet<Collider>(all.FindAll(Moves));
            Dictionary<long, Collider[]> now = new Dictionary<long, Collider[]>();
            if (movers.Count > 0)
            {
                Dictionary<Collider, Geometry.Shape> shapes = new Dictionary<Collider, Geometry.Shape>();
                Dictionary<Collider, Bounds> boxes = new Dictionary<Collider, Bounds>();
                foreach (Collider c in all)
                {
                    Geometry.Shape s = c.Shape();
                    shapes[c] = s;
                    boxes[c] = s.Bounds();
                }
                foreach (Collider a in movers)
                {
                    Rigidbody body = a.attachedRigidbody;
                    foreach (Collider b in all)
                    {
                        if (a == b || (!a.isTrigger && !b.isTrigger) || (movers.Contains(b) && a.GetInstanceID() > b.GetInstanceID())) continue;
                        if (!boxes[a].Intersects(boxes[b]) || (body != null && body == b.attachedRigidbody)) continue;
                        if (!Geometry.Overlap(shapes[a], shapes[b])) continue;
                        now[Key(a, b)] = new[] { a, b };
                    }
                }
            }
            foreach (KeyValuePair<long, Collider[]> kv in now)
            {
                Send(kv.Value, s_Pairs.ContainsKey(kv.Key) ? "OnTriggerStay" : "OnTriggerEnter");
            }
            foreach (KeyValuePair<long, Collider[]> kv in s_Pairs)
            {
                if (now.ContainsKey(kv.Key)) continue;
                if (kv.Value[0].Live && kv.Value[1].Live) Send(kv.Value, "OnTriggerExit");
            }
            s_Pairs.Clear();
            foreach (KeyValuePair<long, Collider[]> kv in now) s_Pairs[kv.Key] = kv.Value;
        }

        static void Send(Collider[] pair, string message)
        {
            SendTo(pair[0], pair[1], message);
            SendTo(pair[1], pair[0], message);
        }

        /// To the collider's object and, when the body is elsewhere, to the body's object.
        static void SendTo(Collider self, Collider other, string message)
        {
            if (!self.Live || !other.Live) return;
            Call(self.gameObject, other, message);
            Rigidbody rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) Call(rb.gameObject, other, message);
        }

        static void Call(GameObject go, Collider other, string message)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.IsAlive && mb.m_Awoken) Lifecycle.Call(mb, message, other);
            }
        }

        internal static void Clear() { s_Pairs.Clear(); }
    }
}
