// Stand-in for the Unity engine: 2D physics (box and circle colliders, overlap and ray queries, and the trigger/collision messages of each fixed step); nothing is pushed or falls (plain working replacement, not the engine).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Gives 2D colliders their world boxes and answers overlap and ray queries against every
    /// enabled collider on an active, undestroyed object. Simulate runs once per fixed step. It
    /// compares each collider's box with the one stored on the step before, tests colliders that
    /// moved or have a body against all others, and keeps old pairs that still overlap. Reset
    /// clears both stores. A pair has no order, so (a, b) and (b, a) are one contact, and a trigger
    /// on either side makes the whole pair a trigger.
    /// </summary>
    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        public bool isTrigger { get; set; }

        public Bounds bounds { get { return WorldBounds(); } }

        internal virtual Bounds WorldBounds()
        {
            return WorldBox.Of(transform, new Bounds(offset, Vector3.zero));
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;

        internal override Bounds WorldBounds()
        {
            return WorldBox.Of(transform, new Bounds(offset, new Vector3(size.x, size.y, 0f)));
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
            }
        }

        internal Vector2 WorldCenter { get { return transform.position + transform.rotation * Vector3.Scale(offset, transform.lossyScale); } }

        internal override Bounds WorldBounds()
        {
            float r = WorldRadius;
            Vector2 c = WorldCenter;
            return new Bounds(new Vector3(c.x, c.y, transform.position.z), new Vector3(r * 2f, r * 2f, 0f));
        }
    }

    // Marks a body that the physics step watches for contacts even while it stands still.
    public class Rigidbody2D : Component
    {
    }

    /// <summary>
    /// Holds only the other collider; Unity's Collision2D also reports contact points and relative
    /// velocity, which this stub leaves out.
    /// </summary>
    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Vector2 normal { get; internal set; }
        public float distance { get; internal set; }
        public float fraction { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.collider != null;
        }
    }

    public static class Physics2D
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        private const float TouchSlop = 0.001f;

        private static readonly Dictionary<Collider2D, Bounds> lastBounds = new Dictionary<Collider2D, Bounds>(ReferenceEqualityComparer.Instance);
        private static Dictionary<Pair, bool> contacts = new Dictionary<Pair, bool>();

        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle)
        {
            return OverlapBoxAll(point, size, angle, DefaultRaycastLayers);
        }

        // Colliders on the mask's layers whose box overlaps the (rotated) box's bounding box by more than TouchSlop: a box that only touches an edge, give or take float rounding, is not inside.
        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle, int layerMask)
        {
            Quaternion rotation = Quaternion.Euler(0f, 0f, angle);
            Vector3 ax = rotation * new Vector3(size.x / 2f, 0f, 0f);
            Vector3 ay = rotation * new Vector3(0f, size.y / 2f, 0f);
            // The query box and each collider are compared as axis-aligned bounds, unlike Unity,
            // which tests the true shapes. A circle counts as its square, and a rotated box counts
            // as its larger enclosing box: a 2x2 box at 45 degrees gives ax (0.707, 0.707) and ay
            // (-0.707, 0.707), so each half-extent is about 1.414 - 0.001 = 1.413.
            Vector2 half = new Vector2(Math.Abs(ax.x) + Math.Abs(ay.x) - TouchSlop, Math.Abs(ax.y) + Math.Abs(ay.y) - TouchSlop);
            List<Collider2D> found = new List<Collider2D>();
            foreach (Collider2D c in LiveColliders())
            {
                if (!InMask(c, layerMask))
                {
                    continue;
                }
                Bounds b = c.WorldBounds();
                if (b.min.x < point.x + half.x && b.max.x > point.x - half.x && b.min.y < point.y + half.y && b.max.y > point.y - half.y)
                {
                    found.Add(c);
                }
            }
            return found.ToArray();
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return Raycast(origin, direction, float.PositiveInfinity, DefaultRaycastLayers);
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            return Raycast(origin, direction, distance, DefaultRaycastLayers);
        }

        // The nearest collider on the mask's layers that the ray meets within distance (a ray starting inside one hits it at 0).
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            RaycastHit2D[] hits = RaycastAll(origin, direction, distance, layerMask);
            return hits.Length > 0 ? hits[0] : new RaycastHit2D();
        }

        // Every collider on the mask's layers that the ray meets within distance, nearest first.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            Vector2 dir = direction.normalized;
            List<RaycastHit2D> hits = new List<RaycastHit2D>();
            foreach (Collider2D c in LiveColliders())
            {
                float t;
                Vector2 normal;
                if (InMask(c, layerMask) && RayHits(c, origin, dir, out t, out normal) && t <= distance)
                {
                    hits.Add(new RaycastHit2D
                    {
                        collider = c,
                        point = origin + dir * t,
                        normal = normal,
                        distance = t,
                        fraction = float.IsInfinity(distance) ? 0f : t / distance
                    });
                }
            }
            return hits.OrderBy(hit => hit.distance).ToArray();
        }

        private static bool RayHits(Collider2D c, Vector2 o, Vector2 d, out float t, out Vector2 normal)
        {
            t = 0f;
            normal = Vector2.zero;
            if (c is CircleCollider2D circle)
            {
                Vector2 m = o - circle.WorldCenter;
                float r = circle.WorldRadius;
                float cc = Vector2.Dot(m, m) - r * r;
                if (cc <= 0f)
                {
                    normal = -d;
                    return true;
                }
                float b = Vector2.Dot(m, d);
                float disc = b * b - cc;
                if (b > 0f || disc < 0f)
                {
                    return false;
                }
                t = -b - (float)Math.Sqrt(disc);
                normal = (o + d * t - circle.WorldCenter).normalized;
                return true;
            }
            Bounds box = c.WorldBounds();
            Vector3 min = box.min, max = box.max;
            if (o.x >= min.x && o.x <= max.x && o.y >= min.y && o.y <= max.y)
            {
                normal = -d;
                return true;
            }
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            Vector2 nMin = Vector2.zero;
            if (!Slab(o.x, d.x, min.x, max.x, new Vector2(-1f, 0f), ref tMin, ref tMax, ref nMin) ||
                !Slab(o.y, d.y, min.y, max.y, new Vector2(0f, -1f), ref tMin, ref tMax, ref nMin) ||
                tMin < 0f)
            {
                return false;
            }
            t = tMin;
            normal = nMin;
            return true;
        }

        private static bool Slab(float o, float d, float min, float max, Vector2 lowNormal, ref float tMin, ref float tMax, ref Vector2 nMin)
        {
            if (Math.Abs(d) < 1e-8f)
            {
                return o >= min && o <= max;
            }
            float t1 = (min - o) / d, t2 = (max - o) / d;
            Vector2 n = lowNormal;
            if (t1 > t2)
            {
                float tmp = t1;
                t1 = t2;
                t2 = tmp;
                n = -lowNormal;
            }
            if (t1 > tMin)
            {
                tMin = t1;
                nMin = n;
            }
            tMax = Math.Min(tMax, t2);
            return tMin <= tMax;
        }

        private static bool InMask(Collider2D c, int layerMask)
        {
            return (layerMask & (1 << c.gameObject.layer)) != 0;
        }

        private static List<Collider2D> LiveColliders()
        {
            List<Collider2D> list = new List<Collider2D>();
            foreach (GameObject go in Engine.objects)
            {
                if (go.destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component component in go.components)
                {
                    if (component is Collider2D c && !c.destroyed && c.enabled)
                    {
                        list.Add(c);
                    }
                }
            }
            return list;
        }

        private static bool Overlaps(Collider2D a, Collider2D b)
        {
            if (a is CircleCollider2D ca && b is CircleCollider2D cb)
            {
                float r = ca.WorldRadius + cb.WorldRadius;
                return (ca.WorldCenter - cb.WorldCenter).sqrMagnitude < r * r;
            }
            if (a is CircleCollider2D || b is CircleCollider2D)
            {
                CircleCollider2D circle = (a as CircleCollider2D) ?? (CircleCollider2D)b;
                Bounds box = (a is CircleCollider2D ? b : a).WorldBounds();
                Vector2 c = circle.WorldCenter;
                Vector2 nearest = new Vector2(Mathf.Clamp(c.x, box.min.x, box.max.x), Mathf.Clamp(c.y, box.min.y, box.max.y));
                return (nearest - c).sqrMagnitude < circle.WorldRadius * circle.WorldRadius;
            }
            Bounds ba = a.WorldBounds(), bb = b.WorldBounds();
            return ba.min.x < bb.max.x && ba.max.x > bb.min.x && ba.min.y < bb.max.y && ba.max.y > bb.min.y;
        }

        private static bool HasBody(Collider2D c)
        {
            for (Transform t = c.transform; t != null; t = t.parent)
            {
                if (t.gameObject.GetComponent<Rigidbody2D>() != null)
                {
                    return true;
                }
            }
            return false;
        }

        // Forgets the contacts and positions of a previous run (for the host's reset).
        internal static void Reset()
        {
            lastBounds.Clear();
            contacts = new Dictionary<Pair, bool>();
        }

        // One fixed step: finds the overlapping pairs where one collider has a Rigidbody2D or has moved
        // (or is new), keeps the pairs that were touching, and sends Enter/Stay/Exit to both objects.
        internal static void Simulate()
        {
            List<Collider2D> live = LiveColliders();
            List<Collider2D> moving = new List<Collider2D>();
            foreach (Collider2D c in live)
            {
                Bounds b = c.WorldBounds();
                Bounds last;
                // A collider with no Rigidbody2D on itself or a parent still joins contacts here
                // when its box changed or it is new. In Unity, two colliders that both lack a
                // Rigidbody2D never report contact.
                if (!lastBounds.TryGetValue(c, out last) || last != b || HasBody(c))
                {
                    moving.Add(c);
                }
            }

            HashSet<Collider2D> liveSet = new HashSet<Collider2D>(live, ReferenceEqualityComparer.Instance);
            Dictionary<Pair, bool> now = new Dictionary<Pair, bool>();
            foreach (Collider2D a in moving)
            {
                foreach (Collider2D b in live)
                {
                    if (ReferenceEquals(a, b) || ReferenceEquals(a.gameObject, b.gameObject))
                    {
                        continue;
                    }
                    Pair pair = new Pair(a, b);
                    if (!now.ContainsKey(pair) && Overlaps(a, b))
                    {
                        now[pair] = a.isTrigger || b.isTrigger;
                    }
                }
            }
            foreach (KeyValuePair<Pair, bool> old in contacts)
            {
                Pair pair = old.Key;
                if (!now.ContainsKey(pair) && liveSet.Contains(pair.a) && liveSet.Contains(pair.b) && Overlaps(pair.a, pair.b))
                {
                    now[pair] = pair.a.isTrigger || pair.b.isTrigger;
                }
            }

            Dictionary<Pair, bool> previous = contacts;
            contacts = now;
            lastBounds.Clear();
            foreach (Collider2D c in live)
            {
                lastBounds[c] = c.WorldBounds();
            }

            foreach (KeyValuePair<Pair, bool> contact in now)
            {
                bool stay = previous.ContainsKey(contact.Key);
                Send(contact.Key, contact.Value, stay ? "Stay" : "Enter");
            }
            foreach (KeyValuePair<Pair, bool> old in previous)
            {
                if (!now.ContainsKey(old.Key))
                {
                    Send(old.Key, old.Value, "Exit");
                }
            }
        }

        private static void Send(Pair pair, bool trigger, string phase)
        {
            string message = (trigger ? "OnTrigger" : "OnCollision") + phase + "2D";
            SendTo(pair.a, pair.b, message, trigger);
            SendTo(pair.b, pair.a, message, trigger);
        }

        private static void SendTo(Collider2D self, Collider2D other, string message, bool trigger)
        {
            GameObject go = self.gameObject;
            if (go == null)
            {
                return;
            }
            object argument = trigger ? (object)other : new Collision2D { collider = other };
            foreach (Component component in go.components.ToArray())
            {
                if (component is MonoBehaviour behaviour && !behaviour.destroyed)
                {
                    Engine.Call(behaviour, message, argument);
                }
            }
        }

        private struct Pair : IEquatable<Pair>
        {
            public readonly Collider2D a;
            public readonly Collider2D b;

            public Pair(Collider2D a, Collider2D b)
            {
                this.a = a;
                this.b = b;
            }

            public bool Equals(Pair other)
            {
                return (ReferenceEquals(a, other.a) && ReferenceEquals(b, other.b)) || (ReferenceEquals(a, other.b) && ReferenceEquals(b, other.a));
            }

            public override bool Equals(object obj) { return obj is Pair p && Equals(p); }

            public override int GetHashCode()
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(a) ^ System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(b);
            }
        }
    }
}
