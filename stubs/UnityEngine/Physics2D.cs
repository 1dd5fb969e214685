// Stand-in for the Unity engine's 2D physics (not rebuilt): bodies moved by forces with drag, and
// overlap tests of axis-aligned colliders that send trigger and collision messages. No rotation,
// no push-apart.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    /// <summary>
    /// There is no gravity here, so a body moves only by its velocity and added forces, unlike
    /// Unity, where bodies fall by default.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float drag;
        public float mass = 1f;
        internal Vector2 force;
        public void AddForce(Vector2 f) => AddForce(f, ForceMode2D.Force);
        public void AddForce(Vector2 f, ForceMode2D mode)
        {
            if (mode == ForceMode2D.Impulse) velocity = velocity + f * (1f / mass);
            else force = force + f;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        internal Rigidbody2D Body
        {
            get
            {
                for (var t = transform; t != null; t = t.parent)
                    if (t.gameObject.GetComponent<Rigidbody2D>() is Rigidbody2D rb) return rb;
                return null;
            }
        }
        internal Vector2 Center => (Vector2)transform.position + new Vector2(offset.x * transform.lossyScale.x, offset.y * transform.lossyScale.y);
        internal virtual Vector2 HalfSize => new Vector2(0f, 0f);
        internal virtual float Radius => -1f;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        internal override Vector2 HalfSize => new Vector2(Math.Abs(size.x * transform.lossyScale.x) / 2f, Math.Abs(size.y * transform.lossyScale.y) / 2f);
    }

    /// <summary>Tested as the box of its size.</summary>
    public class CapsuleCollider2D : BoxCollider2D { }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override float Radius => radius * Math.Max(Math.Abs(transform.lossyScale.x), Math.Abs(transform.lossyScale.y));
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
    }

    public static class Physics2D
    {
        static readonly Dictionary<(int, int), (Collider2D a, Collider2D b)> touching = new Dictionary<(int, int), (Collider2D, Collider2D)>();

        internal static void Simulate(float dt)
        {
            foreach (var rb in Engine.LiveObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(r => r != null))
            {
                rb.velocity = (rb.velocity + rb.force * (dt / rb.mass)) * (1f / (1f + dt * rb.drag));
                rb.force = new Vector2(0f, 0f);
                rb.transform.position = rb.transform.position + (Vector3)(rb.velocity * dt);
            }
            var colliders = Engine.LiveObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            var bodies = colliders.ToDictionary(c => c, c => c.Body);
            var now = new Dictionary<(int, int), (Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (bodies[a] is null && bodies[b] is null || (object)bodies[a] == bodies[b]) continue;
                    if (Overlap(a, b)) now[(Math.Min(a.id, b.id), Math.Max(a.id, b.id))] = (a, b);
                }
            foreach (var pair in now.Where(p => !touching.ContainsKey(p.Key)).ToList()) Send(pair.Value, true);
            foreach (var pair in touching.Where(p => !now.ContainsKey(p.Key)).ToList())
                if (!pair.Value.a.IsGone && !pair.Value.b.IsGone) Send(pair.Value, false);
            touching.Clear();
            foreach (var pair in now) touching[pair.Key] = pair.Value;
        }

        static void Send((Collider2D a, Collider2D b) pair, bool enter)
        {
            bool trigger = pair.a.isTrigger || pair.b.isTrigger;
            // Solid contacts only report their start, so OnCollisionExit2D is never sent, and no
            // Stay messages exist for triggers or collisions, unlike Unity, which sends all of
            // these.
            if (!trigger && !enter) return;
            Deliver(pair.a, pair.b, trigger, enter);
            Deliver(pair.b, pair.a, trigger, enter);
        }

        static void Deliver(Collider2D self, Collider2D other, bool trigger, bool enter)
        {
            if (self.IsGone || other.IsGone) return;
            foreach (var mb in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.IsGone) continue;
                if (trigger) Engine.Call(mb, enter ? "OnTriggerEnter2D" : "OnTriggerExit2D", other);
                else Engine.Call(mb, "OnCollisionEnter2D", new Collision2D { collider = other });
            }
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a.Radius >= 0f && b.Radius >= 0f)
                return Vector2.Distance(a.Center, b.Center) <= a.Radius + b.Radius;
            if (a.Radius >= 0f) return CircleBox(a, b);
            if (b.Radius >= 0f) return CircleBox(b, a);
            Vector2 d = a.Center - b.Center, ha = a.HalfSize, hb = b.HalfSize;
            return Math.Abs(d.x) <= ha.x + hb.x && Math.Abs(d.y) <= ha.y + hb.y;
        }

        static bool CircleBox(Collider2D circle, Collider2D box)
        {
            Vector2 c = circle.Center, bc = box.Center, h = box.HalfSize;
            var nearest = new Vector2(Math.Clamp(c.x, bc.x - h.x, bc.x + h.x), Math.Clamp(c.y, bc.y - h.y, bc.y + h.y));
            return Vector2.Distance(c, nearest) <= circle.Radius;
        }

        internal static void Clear() => touching.Clear();
    }
}
