// Plain stand-in for the Unity engine's physics: axis-aligned boxes, gravity, first contacts,
// triggers and rays. No turning bodies, friction or bounce.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;

        internal virtual bool Overlaps(Vector3 position, Collider other) => false;
        internal virtual float Hit(Vector3 origin, Vector3 direction) => float.PositiveInfinity;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        Vector3 Min(Vector3 position) => position + center - size / 2;
        Vector3 Max(Vector3 position) => position + center + size / 2;

        /// <summary>
        /// Whether this box, were its object at position, would overlap the other box.
        /// </summary>
        internal override bool Overlaps(Vector3 position, Collider other)
        {
            if (!(other is BoxCollider box)) return false;
            Vector3 min = Min(position), max = Max(position);
            Vector3 otherMin = box.Min(box.transform.position), otherMax = box.Max(box.transform.position);
            return min.x < otherMax.x && max.x > otherMin.x && min.y < otherMax.y && max.y > otherMin.y && min.z < otherMax.z && max.z > otherMin.z;
        }

        /// <summary>
        /// Distance along the ray to the box, or infinity when the ray misses it.
        /// </summary>
        internal override float Hit(Vector3 origin, Vector3 direction)
        {
            Vector3 min = Min(transform.position), max = Max(transform.position);
            float near = 0, far = float.PositiveInfinity;
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return float.PositiveInfinity;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : float.PositiveInfinity;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool isKinematic;
        public bool useGravity = true;

        internal HashSet<Collider> contacts = new HashSet<Collider>();

        /// <summary>
        /// A push over one fixed step of 0.02 seconds.
        /// </summary>
        public void AddForce(Vector3 force) => velocity += force / mass * 0.02f;

        internal override Component Copy()
        {
            var copy = (Rigidbody)base.Copy();
            copy.contacts = new HashSet<Collider>();
            return copy;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Vector3 relativeVelocity { get; }

        internal Collision(GameObject gameObject, Vector3 relativeVelocity)
        {
            this.gameObject = gameObject;
            this.relativeVelocity = relativeVelocity;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        internal static readonly List<Collider> colliders = new List<Collider>();
        internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();

        static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);

        /// <summary>
        /// The nearest solid (not trigger) collider along the ray within maxDistance.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.PositiveInfinity };
            // Triggers are skipped here; Unity's Raycast hits them by default, since
            // queriesHitTriggers starts true.
            foreach (Collider collider in Active(false))
            {
                float distance = collider.Hit(origin, direction.normalized);
                if (distance <= maxDistance && distance < hitInfo.distance) hitInfo = new RaycastHit { collider = collider, distance = distance };
            }
            return hitInfo.collider;
        }

        /// <summary>
        /// Gravity moves the bodies in small steps; a body's first contact with a collider sends
        /// OnCollisionEnter to both objects and stops the body. Then every collider inside a
        /// trigger sends OnTriggerStay to the trigger's object.
        /// </summary>
        internal static void Step(float deltaTime)
        {
            foreach (Rigidbody body in bodies.ToArray())
            {
                if (body.isKinematic || !body.gameObject.activeInHierarchy) continue;
                if (body.useGravity) body.velocity += gravity * deltaTime;
                Vector3 move = body.velocity * deltaTime;
                int steps = Math.Max(1, (int)Math.Ceiling(move.magnitude / 0.05f));
                for (int i = 0; i < steps && !body.isKinematic; i++)
                {
                    if (!MoveOrTouch(body, body.transform.position + move / steps)) break;
                }
            }
            foreach (Collider trigger in Active(true))
            {
                foreach (Collider other in Active(false))
                {
                    // This is sent for any solid collider inside, whether or not either object has
                    // a Rigidbody, and only to the trigger's object; Unity needs a Rigidbody on
                    // one of the two and sends to both.
                    if (other.gameObject != trigger.gameObject && trigger.Overlaps(trigger.transform.position, other)) trigger.gameObject.SendMessage("OnTriggerStay", other);
                }
            }
        }

        static bool MoveOrTouch(Rigidbody body, Vector3 next)
        {
            Collider own = body.GetComponent<Collider>();
            var touching = new HashSet<Collider>();
            foreach (Collider other in Active(false))
            {
                if (own && other.gameObject != body.gameObject && own.Overlaps(next, other)) touching.Add(other);
            }
            if (touching.Count == 0)
            {
                body.transform.position = next;
                body.contacts.Clear();
                return true;
            }
            Vector3 velocity = body.velocity;
            body.velocity = Vector3.zero;
            HashSet<Collider> before = body.contacts;
            body.contacts = touching;
            foreach (Collider other in touching)
            {
                if (before.Contains(other)) continue;
                Rigidbody otherBody = other.GetComponent<Rigidbody>();
                Vector3 relative = velocity - (otherBody ? otherBody.velocity : Vector3.zero);
                body.gameObject.SendMessage("OnCollisionEnter", new Collision(other.gameObject, relative));
                other.gameObject.SendMessage("OnCollisionEnter", new Collision(body.gameObject, relative));
            }
            return false;
        }

        static List<Collider> Active(bool triggers) => colliders.FindAll(c => c.isTrigger == triggers && c.gameObject.activeInHierarchy);
    }
}
