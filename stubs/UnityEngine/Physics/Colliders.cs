// Stand-in for Unity's colliders and rigid bodies: world shapes for the trigger checks and ray casts of Physics.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        /// Every live collider of the scene.
        internal static readonly List<Collider> s_All = new List<Collider>();

        protected Collider() { s_All.Add(this); }

        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }

        /// The world box around the shape.
        public Bounds bounds { get { return Shape().Bounds(); } }

        internal bool Live { get { return !m_Destroyed && enabled && gameObject != null && !gameObject.m_IsAsset && gameObject.activeInHierarchy; } }

        /// The world shape: a capsule (a sphere when its segment is a point) or a box.
        internal virtual Geometry.Shape Shape() { return Geometry.Box(transform, Vector3.zero, Vector3.one); }

        internal override void DestroyNow()
        {
            s_All.Remove(this);
            base.DestroyNow();
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal override Geometry.Shape Shape() { return Geometry.Capsule(transform, center, radius, 0f, 1); }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override Geometry.Shape Shape() { return Geometry.Box(transform, center, size); }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        /// The axis of the capsule: 0 X, 1 Y, 2 Z.
        public int direction { get; set; } = 1;

        internal override Geometry.Shape Shape() { return Geometry.Capsule(transform, center, radius, height, direction); }
    }

    /// The box of its mesh.
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }

        internal override Geometry.Shape Shape()
        {
            Mesh m = sharedMesh;
            if (m == null)
            {
                MeshFilter f = GetComponent<MeshFilter>();
                if (f != null) m = f.sharedMesh;
            }
            Bounds b = m != null ? m.bounds : new Bounds(Vector3.zero, Vector3.one);
            return Geometry.Box(transform, b.center, b.size);
        }
    }

    /// An upright capsule moved by Move; grounded when the last move down was stopped by a collider.
    public class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public float stepOffset { get; set; } = 0.3f;
        public float skinWidth { get; set; } = 0.08f;
        public bool isGrounded { get; private set; }

        internal override Geometry.Shape Shape() { return Geometry.Capsule(transform, center, radius, height, 1); }

        /// Moves by the motion; a move down stops on the first solid collider below the feet.
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 start = transform.position;
            CollisionFlags flags = CollisionFlags.None;
            isGrounded = false;
            if (motion.y < 0f)
            {
                Geometry.Shape s = Shape();
                Vector3 feet = (s.a.y < s.b.y ? s.a : s.b) - new Vector3(0f, s.r, 0f);
                RaycastHit hit;
                if (Physics.Cast(new Ray(feet + Vector3.up * stepOffset, Vector3.down), 0f, stepOffset - motion.y + skinWidth, -1, this, out hit)
                    && hit.point.y >= feet.y + motion.y - skinWidth)
                {
                    motion.y = hit.point.y - feet.y;
                    isGrounded = true;
                    flags |= CollisionFlags.Below;
                }
            }
            transform.position = start + motion;
            return flags;
        }
    }

    [System.Flags]
    public enum CollisionFlags
    {
        None = 0,
        Below = 4
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
    }
}
