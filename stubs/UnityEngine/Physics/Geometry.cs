// Part of the Unity stand-in: world shapes of colliders, their overlap and ray tests.
namespace UnityEngine
{
    internal static class Geometry
    {
        /// A capsule (segment a-b with radius r; a sphere when a == b) or an oriented box.
        internal struct Shape
        {
            public bool box;
            public Vector3 a, b;
            public float r;
            public Vector3 c, half;
            public Quaternion rot;

            public Bounds Bounds()
            {
                Bounds bd = new Bounds();
                if (box)
                {
                    Vector3 e = Abs(rot * new Vector3(half.x, 0f, 0f)) + Abs(rot * new Vector3(0f, half.y, 0f)) + Abs(rot * new Vector3(0f, 0f, half.z));
                    bd.SetMinMax(c - e, c + e);
                }
                else
                {
                    Vector3 e = new Vector3(r, r, r);
                    bd.SetMinMax(Vector3.Min(a, b) - e, Vector3.Max(a, b) + e);
                }
                return bd;
            }
        }

        static Vector3 Abs(Vector3 v) { return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z)); }

        static Vector3 Axis(int i) { return i == 0 ? Vector3.right : i == 1 ? Vector3.up : Vector3.forward; }

        internal static Shape Capsule(Transform t, Vector3 center, float radius, float height, int direction)
        {
            Vector3 s = Abs(t.lossyScale);
            float along = direction == 0 ? s.x : direction == 1 ? s.y : s.z;
            // A sphere collider reaches this method with direction 1 and height 0, so its radius
            // scales by the larger of the X and Z scales and ignores Y. Unity scales a sphere
            // collider's radius by the largest of all three scale components.
            float across = direction == 0 ? Mathf.Max(s.y, s.z) : direction == 1 ? Mathf.Max(s.x, s.z) : Mathf.Max(s.x, s.y);
            Shape sh = new Shape { r = radius * across };
            Vector3 wc = t.TransformPoint(center);
            float halfSeg = Mathf.Max(0f, height * along * 0.5f - sh.r);
            Vector3 axis = t.rotation * Axis(direction);
            sh.a = wc - axis * halfSeg;
            sh.b = wc + axis * halfSeg;
            return sh;
        }

        internal static Shape Box(Transform t, Vector3 center, Vector3 size)
        {
            return new Shape { box = true, c = t.TransformPoint(center), rot = t.rotation, half = Vector3.Scale(size, Abs(t.lossyScale)) * 0.5f };
        }

        /// The world box of a local box of the transform.
        internal static Bounds WorldBounds(Transform t, Vector3 center, Vector3 size)
        {
            return Box(t, center, size).Bounds();
        }

        static float PointBoxDistance(Vector3 p, Shape bx)
        {
            Vector3 l = Quaternion.Inverse(bx.rot) * (p - bx.c);
            Vector3 q = new Vector3(Mathf.Clamp(l.x, -bx.half.x, bx.half.x), Mathf.Clamp(l.y, -bx.half.y, bx.half.y), Mathf.Clamp(l.z, -bx.half.z, bx.half.z));
            return (l - q).magnitude;
        }

        static float SegmentSegmentDistance(Vector3 p1, Vector3 q1, Vector3 p2, Vector3 q2)
        {
            Vector3 d1 = q1 - p1, d2 = q2 - p2, r = p1 - p2;
            float a = Vector3.Dot(d1, d1), e = Vector3.Dot(d2, d2), f = Vector3.Dot(d2, r);
            float s, t;
            if (a <= 1e-8f && e <= 1e-8f) return r.magnitude;
            if (a <= 1e-8f)
            {
                s = 0f;
                t = Mathf.Clamp01(f / e);
            }
            else
            {
                float c = Vector3.Dot(d1, r);
                if (e <= 1e-8f)
                {
                    t = 0f;
                    s = Mathf.Clamp01(-c / a);
                }
                else
                {
                    float b = Vector3.Dot(d1, d2), denom = a * e - b * b;
                    s = denom > 1e-8f ? Mathf.Clamp01((b * f - c * e) / denom) : 0f;
                    t = (b * s + f) / e;
                    if (t < 0f)
                    {
                        t = 0f;
                        s = Mathf.Clamp01(-c / a);
                    }
                    else if (t > 1f)
                    {
                        t = 1f;
                        s = Mathf.Clamp01((b - c) / a);
                    }
                }
            }
            return ((p1 + d1 * s) - (p2 + d2 * t)).magnitude;
        }

        /// The distance from a segment to a box: the distance along the segment is convex, so a
        /// ternary search finds its least value.
        static float SegmentBoxDistance(Vector3 a, Vector3 b, Shape bx)
        {
            float lo = 0f, hi = 1f;
            for (int i = 0; i < 40; i++)
            {
                float m1 = lo + (hi - lo) / 3f, m2 = hi - (hi - lo) / 3f;
                if (PointBoxDistance(Vector3.Lerp(a, b, m1), bx) <= PointBoxDistance(Vector3.Lerp(a, b, m2), bx)) hi = m2;
                else lo = m1;
            }
            return PointBoxDistance(Vector3.Lerp(a, b, (lo + hi) * 0.5f), bx);
        }

        /// Separating axis test of two oriented boxes.
        static bool BoxesOverlap(Shape p, Shape q)
        {
            Vector3[] ax = new Vector3[15];
            for (int i = 0; i < 3; i++)
            {
                ax[i] = p.rot * Axis(i);
                ax[3 + i] = q.rot * Axis(i);
            }
            int n = 6;
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++) ax[n++] = Vector3.Cross(ax[i], ax[3 + j]);
            }
            Vector3 d = q.c - p.c;
            foreach (Vector3 axis in ax)
            {
                if (axis.sqrMagnitude < 1e-8f) continue;
                float rp = Radius(p, axis), rq = Radius(q, axis);
                if (Mathf.Abs(Vector3.Dot(d, axis)) > rp + rq) return false;
            }
            return true;
        }

        static float Radius(Shape bx, Vector3 axis)
        {
            return Mathf.Abs(Vector3.Dot(bx.rot * Vector3.right, axis)) * bx.half.x + Mathf.Abs(Vector3.Dot(bx.rot * Vector3.up, axis)) * bx.half.y
                + Mathf.Abs(Vector3.Dot(bx.rot * Vector3.forward, axis)) * bx.half.z;
        }

        internal static bool Overlap(Shape p, Shape q)
        {
            if (p.box && q.box) return BoxesOverlap(p, q);
            if (p.box) return SegmentBoxDistance(q.a, q.b, p) <= q.r;
            if (q.box) return SegmentBoxDistance(p.a, p.b, q) <= p.r;
            return SegmentSegmentDistance(p.a, p.b, q.a, q.b) <= p.r + q.r;
        }

        /// The first hit of a ray on a shape grown by a radius (a sphere cast): distance and normal.
        internal static bool Ray(Ray ray, float grow, Shape s, out float dist, out Vector3 normal)
        {
            // A ray that starts inside the shape counts as a hit at distance 0. Both the box and
            // capsule branches clamp the entry distance to 0 in that case. Unity's Raycast and
            // SphereCast instead skip colliders that the ray or sphere starts inside.
            return s.box ? RayBox(ray, grow, s, out dist, out normal) : RayCapsule(ray, s.a, s.b, s.r + grow, out dist, out normal);
        }

        static bool RayBox(Ray ray, float grow, Shape s, out float dist, out Vector3 normal)
        {
            Quaternion inv = Quaternion.Inverse(s.rot);
            Vector3 o = inv * (ray.origin - s.c), d = inv * ray.direction;
            // A sphere cast against a box is tested here as a ray against the box grown by the
            // radius on every side, which gives the grown box sharp edges and corners. Near an
            // edge or corner this reports a hit earlier than Unity does, because Unity's swept
            // sphere has rounded edges.
            Vector3 h = s.half + new Vector3(grow, grow, grow);
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            int hitAxis = 0;
            float hitSign = 1f;
            for (int i = 0; i < 3; i++)
            {
                float oi = o[i], di = d[i], hi = h[i];
                if (Mathf.Abs(di) < 1e-8f)
                {
                    if (oi < -hi || oi > hi)
                    {
                        dist = 0f;
                        normal = Vector3.zero;
                        return false;
                    }
                    continue;
                }
                float t1 = (-hi - oi) / di, t2 = (hi - oi) / di;
                float sign = -1f;
                if (t1 > t2)
                {
                    float tmp = t1;
                    t1 = t2;
                    t2 = tmp;
                    sign = 1f;
                }
                if (t1 > tmin)
                {
                    tmin = t1;
                    hitAxis = i;
                    hitSign = sign;
                }
                tmax = Mathf.Min(tmax, t2);
            }
            dist = Mathf.Max(tmin, 0f);
            Vector3 n = Vector3.zero;
            n[hitAxis] = hitSign;
            normal = s.rot * n;
            return tmin <= tmax && tmax >= 0f;
        }

        static bool RaySphere(Ray ray, Vector3 c, float r, out float dist)
        {
            Vector3 m = ray.origin - c;
            float b = Vector3.Dot(m, ray.direction), cc = Vector3.Dot(m, m) - r * r;
            dist = 0f;
            if (cc > 0f && b > 0f) return false;
            float disc = b * b - cc;
            if (disc < 0f) return false;
            dist = Mathf.Max(0f, -b - Mathf.Sqrt(disc));
            return true;
        }

        static bool RayCapsule(Ray ray, Vector3 a, Vector3 b, float r, out float dist, out Vector3 normal)
        {
            dist = float.PositiveInfinity;
            float t;
            if (RaySphere(ray, a, r, out t)) dist = t;
            if (RaySphere(ray, b, r, out t) && t < dist) dist = t;
            Vector3 axis = b - a;
            float len = axis.magnitude;
            if (len > 1e-6f)
            {
                axis /= len;
                Vector3 m = ray.origin - a;
                Vector3 dp = ray.direction - axis * Vector3.Dot(ray.direction, axis);
                Vector3 mp = m - axis * Vector3.Dot(m, axis);
                float qa = Vector3.Dot(dp, dp), qb = 2f * Vector3.Dot(dp, mp), qc = Vector3.Dot(mp, mp) - r * r;
                float disc = qb * qb - 4f * qa * qc;
                if (qa > 1e-8f && disc >= 0f)
                {
                    float tc = Mathf.Max(0f, (-qb - Mathf.Sqrt(disc)) / (2f * qa));
                    float along = Vector3.Dot(m + ray.direction * tc, axis);
                    if (along >= 0f && along <= len && tc < dist) dist = tc;
                }
            }
            if (float.IsPositiveInfinity(dist))
            {
                normal = Vector3.zero;
                return false;
            }
            Vector3 p = ray.GetPoint(dist);
            float k = len > 1e-6f ? Mathf.Clamp01(Vector3.Dot(p - a, b - a) / (len * len)) : 0f;
            normal = (p - Vector3.Lerp(a, b, k)).normalized;
            return true;
        }
    }
}
