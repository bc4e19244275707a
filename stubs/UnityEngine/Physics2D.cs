// Stand-in for the Unity engine's 2D physics (Unity is the host and is not rebuilt here): colliders
// as axis-aligned boxes and circles, bodies that move by their velocity and gravity, and the
// collision and trigger messages sent when shapes meet. No solver beyond a bounce off the contact.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's 2D physics. For contacts, each enabled collider on an active object counts
    /// as a circle or an axis-aligned box. Step moves the non-static simulated bodies by velocity,
    /// gravity and drag, and pushes a dynamic body out of each solid contact. It then sends enter,
    /// stay and exit messages by comparing this step's touching pairs with the previous step's.
    /// </summary>
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }
    public enum ForceMode2D { Force, Impulse }
    [Flags] public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }
    public enum CollisionDetectionMode2D { Discrete, Continuous }

    public class PhysicsMaterial2D : Object
    {
        public float bounciness { get; set; }
        public float friction { get; set; } = 0.4f;
        public PhysicsMaterial2D() { }
        public PhysicsMaterial2D(string n) { name = n; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        public PhysicsMaterial2D sharedMaterial { get; set; }
        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }
        internal Vector2 Center { get { return transform.TransformPoint(offset); } }
        internal virtual Vector2 HalfSize { get { return Vector2.zero; } }
        internal virtual bool IsCircle { get { return false; } }
        internal virtual float Radius { get { return 0f; } }
        public Bounds bounds { get { Vector2 h = HalfSize; return new Bounds(Center, new Vector3(h.x * 2, h.y * 2, 0)); } }
        public virtual bool OverlapPoint(Vector2 p)
        {
            if (IsCircle) return (p - Center).sqrMagnitude <= Radius * Radius;
            Vector2 d = p - Center, h = HalfSize;
            return Math.Abs(d.x) <= h.x && Math.Abs(d.y) <= h.y;
        }
        public bool IsTouching(Collider2D other) { return Physics2D.Contact(this, other, out Vector2 n, out float d); }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public bool autoTiling { get; set; }
        /// <summary>
        /// The box stays axis-aligned whatever the transform's rotation, unlike Unity, which turns
        /// the box with its object.
        /// </summary>
        internal override Vector2 HalfSize { get { Vector3 s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        internal override bool IsCircle { get { return true; } }
        internal override float Radius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }
        internal override Vector2 HalfSize { get { return new Vector2(Radius, Radius); } }
    }

    public class PolygonCollider2D : Collider2D
    {
        Vector2[][] paths = { new[] { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) } };
        public Vector2[] points { get { return paths[0]; } set { paths[0] = value; } }
        public int pathCount { get { return paths.Length; } set { Array.Resize(ref paths, value); for (int i = 0; i < value; i++) if (paths[i] == null) paths[i] = new Vector2[0]; } }
        public Vector2[] GetPath(int i) { return paths[i]; }
        public void SetPath(int i, Vector2[] p) { if (i >= paths.Length) pathCount = i + 1; paths[i] = p; }
        /// <summary>
        /// For contacts, a polygon counts as a box around its offset point reaching to the farthest
        /// scaled vertex on each axis, unlike Unity, which collides with the polygon's real shape.
        /// </summary>
        internal override Vector2 HalfSize
        {
            get
            {
                var all = paths.SelectMany(p => p).ToList();
                if (all.Count == 0) return Vector2.zero;
                Vector3 s = transform.lossyScale;
                return new Vector2(all.Max(p => Math.Abs(p.x * s.x)), all.Max(p => Math.Abs(p.y * s.y)));
            }
        }
        /// <summary>Even-odd test against every path, in the collider's local space.</summary>
        public override bool OverlapPoint(Vector2 w)
        {
            Vector2 p = (Vector2)transform.InverseTransformPoint(w) - offset;
            bool inside = false;
            foreach (Vector2[] path in paths)
                for (int i = 0, j = path.Length - 1; i < path.Length; j = i++)
                    if ((path[i].y > p.y) != (path[j].y > p.y) && p.x < (path[j].x - path[i].x) * (p.y - path[i].y) / (path[j].y - path[i].y) + path[i].x)
                        inside = !inside;
            return inside;
        }
    }

    public class MeshCollider : Component
    {
        public bool enabled { get; set; } = true;
        public bool convex { get; set; }
        public Mesh sharedMesh { get; set; }
        /// <summary>
        /// The bounds come from the transform's position and scale alone, and sharedMesh is
        /// ignored, unlike Unity, which bounds the collider's mesh.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        /// <summary>
        /// Step never turns the body by this value, unlike Unity, which applies angular velocity to
        /// the rotation.
        /// </summary>
        public float angularVelocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public PhysicsMaterial2D sharedMaterial { get; set; }
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool simulated { get; set; } = true;
        public bool freezeRotation { get; set; }
        public RigidbodyConstraints2D constraints { get; set; }
        public CollisionDetectionMode2D collisionDetectionMode { get; set; }
        public RigidbodyType2D bodyType { get; set; }
        public bool isKinematic { get { return bodyType == RigidbodyType2D.Kinematic; } set { bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; } }
        public Vector2 position { get { return transform.position; } set { Vector3 p = transform.position; transform.position = new Vector3(value.x, value.y, p.z); } }
        public float rotation { get { return transform.eulerAngles.z; } set { transform.eulerAngles = new Vector3(0, 0, value); } }
        public void AddForce(Vector2 f) { AddForce(f, ForceMode2D.Force); }
        public void AddForce(Vector2 f, ForceMode2D mode)
        {
            if (bodyType != RigidbodyType2D.Dynamic) return;
            velocity += mode == ForceMode2D.Impulse ? f / mass : f / mass * Time.fixedDeltaTime;
        }
        public void AddTorque(float t) { angularVelocity += t / mass; }
        /// <summary>
        /// The body jumps at once, unlike Unity, which moves it during the next physics step.
        /// </summary>
        public void MovePosition(Vector2 p) { position = p; }
        public void MoveRotation(float a) { rotation = a; }
        public void Sleep() { velocity = Vector2.zero; }
        /// <summary>
        /// The body is left as it is here, while Unity wakes a sleeping body.
        /// </summary>
        public void WakeUp() { }
        public bool IsSleeping() { return velocity == Vector2.zero; }
    }

    public struct ContactPoint2D
    {
        public Vector2 point, normal;
        public Collider2D collider, otherCollider;
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public Collider2D otherCollider { get; internal set; }
        public Rigidbody2D rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
        /// <summary>
        /// Notify never sets this, so it stays zero, unlike Unity, which reports the bodies'
        /// relative velocity.
        /// </summary>
        public Vector2 relativeVelocity { get; internal set; }
        public ContactPoint2D[] contacts { get; internal set; } = new ContactPoint2D[0];
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point, normal;
        public float distance, fraction;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody2D rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
        public static implicit operator bool(RaycastHit2D h) { return h.collider != null; }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();
        static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        static IEnumerable<Collider2D> Live()
        {
            return Engine.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled);
        }
        internal static void Reset() { ignored.Clear(); touching.Clear(); }

        public static void IgnoreCollision(Collider2D a, Collider2D b) { IgnoreCollision(a, b, true); }
        public static void IgnoreCollision(Collider2D a, Collider2D b, bool ignore)
        {
            if (ignore) { ignored.Add((a, b)); ignored.Add((b, a)); } else { ignored.Remove((a, b)); ignored.Remove((b, a)); }
        }
        public static bool GetIgnoreCollision(Collider2D a, Collider2D b) { return ignored.Contains((a, b)); }
        public static void IgnoreLayerCollision(int a, int b) { IgnoreLayerCollision(a, b, true); }
        public static void IgnoreLayerCollision(int a, int b, bool ignore)
        {
            if (ignore) { ignoredLayers.Add((a, b)); ignoredLayers.Add((b, a)); } else { ignoredLayers.Remove((a, b)); ignoredLayers.Remove((b, a)); }
        }

        static bool InMask(Collider2D c, int mask) { return (mask & (1 << c.gameObject.layer)) != 0; }

        public static Collider2D OverlapPoint(Vector2 p) { return OverlapPoint(p, -1); }
        public static Collider2D OverlapPoint(Vector2 p, int mask, float minDepth, float maxDepth) { return Live().FirstOrDefault(c => InMask(c, mask) && c.transform.position.z >= minDepth && c.transform.position.z <= maxDepth && c.OverlapPoint(p)); }
        public static Collider2D OverlapPoint(Vector2 p, int mask) { return Live().FirstOrDefault(c => InMask(c, mask) && c.OverlapPoint(p)); }
        public static Collider2D[] OverlapPointAll(Vector2 p) { return Live().Where(c => c.OverlapPoint(p)).ToArray(); }
        public static Collider2D OverlapCircle(Vector2 p, float r) { return Live().FirstOrDefault(c => (Closest(c, p) - p).magnitude <= r); }

        public static RaycastHit2D GetRayIntersection(Ray ray) { return GetRayIntersection(ray, Mathf.Infinity, -1); }
        public static RaycastHit2D GetRayIntersection(Ray ray, float dist) { return GetRayIntersection(ray, dist, -1); }
        /// <summary>The 2D shapes lie in their plane: a ray along the view hits what is under its start, nearest first.</summary>
        public static RaycastHit2D GetRayIntersection(Ray ray, float dist, int mask)
        {
            // Only the ray's origin is tested, and dist is ignored, unlike Unity, which intersects
            // the whole ray with the colliders.
            Collider2D c = Live().Where(x => InMask(x, mask) && x.OverlapPoint(ray.origin)).OrderBy(x => x.transform.position.z).FirstOrDefault();
            return c == null ? new RaycastHit2D() : new RaycastHit2D { collider = c, point = ray.origin, distance = Math.Abs(c.transform.position.z - ray.origin.z) };
        }
        public static RaycastHit2D[] GetRayIntersectionAll(Ray ray) { return Live().Where(x => x.OverlapPoint(ray.origin)).Select(c => new RaycastHit2D { collider = c, point = ray.origin }).ToArray(); }

        public static RaycastHit2D Raycast(Vector2 o, Vector2 dir) { return Raycast(o, dir, Mathf.Infinity, -1); }
        public static RaycastHit2D Raycast(Vector2 o, Vector2 dir, float dist) { return Raycast(o, dir, dist, -1); }
        /// <summary>Marches along the ray in small steps and returns the first collider entered.</summary>
        public static RaycastHit2D Raycast(Vector2 o, Vector2 dir, float dist, int mask)
        {
            dir = dir.normalized;
            // An infinite distance stops at 100 units and the ray is sampled every 0.02 units, so
            // thin shapes can be missed, and the normal is the reversed direction. Unity casts
            // exactly, with no such cap, and returns the surface normal.
            float max = float.IsInfinity(dist) ? 100f : dist;
            var cols = Live().Where(c => InMask(c, mask)).ToList();
            for (float t = 0; t <= max; t += 0.02f)
            {
                Vector2 p = o + dir * t;
                Collider2D c = cols.FirstOrDefault(x => x.OverlapPoint(p));
                if (c != null) return new RaycastHit2D { collider = c, point = p, distance = t, normal = -dir, fraction = t / max };
            }
            return new RaycastHit2D();
        }

        static Vector2 Closest(Collider2D c, Vector2 p)
        {
            Vector2 ctr = c.Center;
            if (c.IsCircle) { Vector2 d = p - ctr; return d.sqrMagnitude < 1e-12f ? ctr : ctr + d.normalized * Math.Min(d.magnitude, c.Radius); }
            Vector2 h = c.HalfSize;
            return new Vector2(Mathf.Clamp(p.x, ctr.x - h.x, ctr.x + h.x), Mathf.Clamp(p.y, ctr.y - h.y, ctr.y + h.y));
        }

        /// <summary>Whether two shapes overlap; the normal points from b to a.</summary>
        internal static bool Contact(Collider2D a, Collider2D b, out Vector2 normal, out float depth)
        {
            normal = Vector2.zero; depth = 0;
            if (a.IsCircle)
            {
                Vector2 q = Closest(b, a.Center), d = a.Center - q;
                float m = d.magnitude;
                if (b.IsCircle) { d = a.Center - b.Center; m = d.magnitude; depth = a.Radius + b.Radius - m; }
                else depth = a.Radius - m;
                if (depth <= 0) return false;
                normal = m > 1e-6f ? d / m : Vector2.up;
                return true;
            }
            if (b.IsCircle) { bool r = Contact(b, a, out normal, out depth); normal = -normal; return r; }
            Vector2 ha = a.HalfSize, hb = b.HalfSize, dc = a.Center - b.Center;
            float ox = ha.x + hb.x - Math.Abs(dc.x), oy = ha.y + hb.y - Math.Abs(dc.y);
            if (ox <= 0 || oy <= 0) return false;
            if (ox < oy) { depth = ox; normal = new Vector2(Math.Sign(dc.x) == 0 ? 1 : Math.Sign(dc.x), 0); }
            else { depth = oy; normal = new Vector2(0, Math.Sign(dc.y) == 0 ? 1 : Math.Sign(dc.y)); }
            return true;
        }

        /// <summary>Moves the dynamic bodies, then sends enter, stay and exit messages for the pairs that touch.</summary>
        internal static void Step(float dt)
        {
            var cols = Live().ToList();
            if (cols.Count == 0) { touching.Clear(); return; }
            foreach (Rigidbody2D rb in Engine.AllObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(r => r != null && r.simulated).ToList())
            {
                if (rb.bodyType == RigidbodyType2D.Static) continue;
                if (rb.bodyType == RigidbodyType2D.Dynamic) rb.velocity += gravity * rb.gravityScale * dt;
                Vector2 v = rb.velocity;
                if ((rb.constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0;
                if ((rb.constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0;
                if (rb.drag > 0) v *= Math.Max(0f, 1f - rb.drag * dt);
                rb.velocity = v;
                rb.position += v * dt;
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            Rigidbody2D[] bodies = cols.Select(c => c.attachedRigidbody).ToArray();
            Vector2[] centers = cols.Select(c => c.Center).ToArray(), halves = cols.Select(c => c.HalfSize).ToArray();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider2D a = cols[i], b = cols[j];
                    Rigidbody2D ra = bodies[i], rb = bodies[j];
                    if (ra == null && rb == null) continue;
                    // Solid shapes touch only when one body is dynamic; boxes that don't overlap can't touch.
                    if (!a.isTrigger && !b.isTrigger && ra?.bodyType != RigidbodyType2D.Dynamic && rb?.bodyType != RigidbodyType2D.Dynamic) continue;
                    if (Math.Abs(centers[i].x - centers[j].x) > halves[i].x + halves[j].x || Math.Abs(centers[i].y - centers[j].y) > halves[i].y + halves[j].y) continue;
                    if (ra != null && ra == rb) continue;
                    if (ignored.Contains((a, b)) || ignoredLayers.Contains((a.gameObject.layer, b.gameObject.layer))) continue;
                    if (!Contact(a, b, out Vector2 n, out float depth)) continue;
                    now.Add((a, b));
                    bool trigger = a.isTrigger || b.isTrigger;
                    bool entered = !touching.Contains((a, b));
                    if (!trigger) Resolve(a, ra, b, rb, n, depth);
                    if (trigger) Notify(a, b, entered ? "OnTriggerEnter2D" : "OnTriggerStay2D", null);
                    else Notify(a, b, entered ? "OnCollisionEnter2D" : "OnCollisionStay2D", n);
                }
            foreach (var p in touching.Where(p => !now.Contains(p)).ToList())
            {
                if (p.Item1.destroyed || p.Item2.destroyed) continue;
                bool trigger = p.Item1.isTrigger || p.Item2.isTrigger;
                Notify(p.Item1, p.Item2, trigger ? "OnTriggerExit2D" : "OnCollisionExit2D", trigger ? (Vector2?)null : Vector2.zero);
            }
            touching = now;
        }

        /// <summary>Pushes a dynamic body out of the contact and reflects its velocity with the bounciness of the two materials.</summary>
        static void Resolve(Collider2D a, Rigidbody2D ra, Collider2D b, Rigidbody2D rb, Vector2 n, float depth)
        {
            float bounce = Math.Max(a.sharedMaterial?.bounciness ?? 0f, b.sharedMaterial?.bounciness ?? 0f);
            // Only one body is moved, and mass and friction play no part, unlike Unity's solver.
            if (ra != null && ra.bodyType == RigidbodyType2D.Dynamic && !b.isTrigger)
            {
                ra.position += n * depth;
                float vn = Vector2.Dot(ra.velocity, n);
                if (vn < 0) ra.velocity -= (1 + bounce) * vn * n;
            }
            else if (rb != null && rb.bodyType == RigidbodyType2D.Dynamic)
            {
                rb.position -= n * depth;
                float vn = Vector2.Dot(rb.velocity, -n);
                if (vn < 0) rb.velocity += (1 + bounce) * vn * n;
            }
        }

        static void Notify(Collider2D a, Collider2D b, string msg, Vector2? normal)
        {
            if (normal.HasValue)
            {
                // The contact point is the receiving shape's centre, not the place where the
                // shapes meet, as it would be in Unity.
                var ca = new Collision2D { collider = b, otherCollider = a, contacts = new[] { new ContactPoint2D { normal = normal.Value, collider = b, otherCollider = a, point = a.Center } } };
                var cb = new Collision2D { collider = a, otherCollider = b, contacts = new[] { new ContactPoint2D { normal = -normal.Value, collider = a, otherCollider = b, point = b.Center } } };
                Engine.Send(a.gameObject, msg, ca, true, SendMessageOptions.DontRequireReceiver);
                if (!b.destroyed && !b.gameObject.destroyed) Engine.Send(b.gameObject, msg, cb, true, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                Engine.Send(a.gameObject, msg, b, true, SendMessageOptions.DontRequireReceiver);
                if (!b.destroyed && !b.gameObject.destroyed && !a.destroyed) Engine.Send(b.gameObject, msg, a, true, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
