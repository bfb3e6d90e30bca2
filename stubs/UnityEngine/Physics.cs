// Stand-in for the Unity engine's colliders and CharacterController: axis-aligned boxes, not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
    [System.Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    // A box around its object's position; isTrigger colliders report OnTriggerEnter/Exit, solid
    // ones block a CharacterController.
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal virtual Vector3 Center(Vector3 position) { return position; }
        internal virtual Vector3 Size() { return Scaled(Vector3.one); }
        internal Vector3 Scaled(Vector3 size)
        {
            Vector3 s = transform.lossyScale;
            return new Vector3(size.x * Mathf.Abs(s.x), size.y * Mathf.Abs(s.y), size.z * Mathf.Abs(s.z));
        }
        internal bool Working { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
        internal bool Overlaps(Vector3 position, Collider other)
        {
            Vector3 a = Center(position), b = other.Center(other.transform.position), sa = Size(), sb = other.Size();
            return Mathf.Abs(a.x - b.x) * 2 < sa.x + sb.x && Mathf.Abs(a.y - b.y) * 2 < sa.y + sb.y && Mathf.Abs(a.z - b.z) * 2 < sa.z + sb.z;
        }
        // The CharacterController this collider moves with (on its object or a parent), if any.
        internal CharacterController Mover
        {
            get { for (Transform t = transform; t != null; t = t.parent) { CharacterController c = t.GetComponent<CharacterController>(); if (c != null) return c; } return null; }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override Vector3 Center(Vector3 position) { return position + transform.rotation * Vector3.Scale(transform.lossyScale, center); }
        internal override Vector3 Size() { return Scaled(size); }
    }

    public class ControllerColliderHit
    {
        public Collider collider;
        public Transform transform { get { return collider.transform; } }
    }

    // Box of 2*radius x height x 2*radius around position + center. The ground is the plane y = 0:
    // the box's bottom never goes below it.
    public sealed class CharacterController : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;
        public CollisionFlags collisionFlags;
        public bool isGrounded { get { return (collisionFlags & CollisionFlags.Below) != 0; } }
        internal override Vector3 Center(Vector3 position) { return position + center; }
        internal override Vector3 Size() { return new Vector3(radius * 2, Mathf.Max(height, radius * 2), radius * 2); }

        // Moves axis by axis (y, x, z). A step that would enter a solid collider it was not already
        // in is not taken: Sides for x/z, Below/Above for y, and OnControllerColliderHit to this
        // object's scripts. Landing on the ground gives Below.
        public CollisionFlags Move(Vector3 motion)
        {
            if (!Working) return CollisionFlags.None;
            CollisionFlags flags = CollisionFlags.None;
            List<Collider> hits = new List<Collider>();
            Vector3 p = transform.position;
            for (int axis = 0; axis < 3; axis++)
            {
                int i = axis == 0 ? 1 : axis == 1 ? 0 : 2;
                float d = i == 0 ? motion.x : i == 1 ? motion.y : motion.z;
                if (d == 0) continue;
                Vector3 next = p;
                if (i == 0) next.x += d; else if (i == 1) next.y += d; else next.z += d;
                if (i == 1 && d < 0)
                {
                    float bottom = Center(next).y - Size().y / 2;
                    if (bottom <= 0) { next.y -= bottom; flags |= CollisionFlags.Below; }
                }
                foreach (Collider c in Physics.Colliders())
                {
                    if (c.isTrigger || c.Mover == this || !Overlaps(next, c) || Overlaps(p, c)) continue;
                    next = p;
                    flags |= i != 1 ? CollisionFlags.Sides : d < 0 ? CollisionFlags.Below : CollisionFlags.Above;
                    if (!hits.Contains(c)) hits.Add(c);
                }
                p = next;
            }
            transform.position = p;
            collisionFlags = flags;
            foreach (Collider c in hits)
                foreach (Component s in gameObject.components.ToArray())
                    if (s is MonoBehaviour) Host.Call(s, "OnControllerColliderHit", new ControllerColliderHit { collider = c });
            return flags;
        }
    }

    public sealed class Physics
    {
        internal static HashSet<KeyValuePair<Collider, Collider>> contacts = new HashSet<KeyValuePair<Collider, Collider>>();

        internal static List<Collider> Colliders()
        {
            List<Collider> list = new List<Collider>();
            foreach (GameObject go in Host.objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components) if (c is Collider collider && collider.enabled) list.Add(collider);
            return list;
        }

        // Colliders on an object with a CharacterController, or on its children, against all other
        // colliders; where one side is a trigger, OnTriggerEnter/Exit(other) go to both objects' scripts.
        internal static void Step()
        {
            List<Collider> all = Colliders();
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            foreach (Collider m in all)
            {
                if (m.Mover == null) continue;
                foreach (Collider o in all)
                    if (o.Mover == null && (m.isTrigger || o.isTrigger) && m.Overlaps(m.transform.position, o))
                        now.Add(new KeyValuePair<Collider, Collider>(m, o));
            }
            foreach (KeyValuePair<Collider, Collider> pair in now)
                if (!contacts.Contains(pair) && pair.Key.Working && pair.Value.Working) Send(pair, "OnTriggerEnter");
            foreach (KeyValuePair<Collider, Collider> pair in contacts)
                if (!now.Contains(pair) && pair.Key.Working && pair.Value.Working) Send(pair, "OnTriggerExit");
            contacts = now;
        }

        static void Send(KeyValuePair<Collider, Collider> pair, string message)
        {
            foreach (Component s in pair.Key.gameObject.components.ToArray()) if (s is MonoBehaviour) Host.Call(s, message, pair.Value);
            if (pair.Value.Working)
                foreach (Component s in pair.Value.gameObject.components.ToArray()) if (s is MonoBehaviour) Host.Call(s, message, pair.Key);
        }
    }
}
