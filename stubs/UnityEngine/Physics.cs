// Stand-in for the Unity engine: 2D bodies, box colliders, collisions and the physics step
// (gravity, forces, box overlaps and OnCollisionEnter2D; no rotation, friction or bounce).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public float gravityScale = 1;
        internal List<BoxCollider2D> contacts = new List<BoxCollider2D>();

        /// <summary>A force over one fixed step: force / mass x 0.02 is added to the velocity.</summary>
        public void AddForce(Vector2 force) { velocity = velocity + force / mass * 0.02f; }
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    static class Physics2D
    {
        const float step = 0.02f, gravity = 9.81f;

        /// <summary>Moves each active body; one that overlaps a collider after the messages rests where it was.</summary>
        internal static void Step()
        {
            List<BoxCollider2D> colliders = Engine.objects.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<BoxCollider2D>()).ToList();
            foreach (GameObject go in Engine.objects.Where(go => go.activeInHierarchy).ToList())
            {
                Rigidbody2D body = go.GetComponent<Rigidbody2D>();
                if (body == null || !go.activeInHierarchy)
                    continue;
                body.velocity.y -= gravity * body.gravityScale * step;
                Vector3 next = go.transform.position + (Vector3)(body.velocity * step);
                BoxCollider2D box = go.GetComponent<BoxCollider2D>();
                List<BoxCollider2D> touching = box == null ? new List<BoxCollider2D>()
                    : colliders.Where(c => c.gameObject != go && c.gameObject.activeInHierarchy && Overlap(next, box, c)).ToList();
                foreach (BoxCollider2D contact in touching.Except(body.contacts))
                {
                    Engine.SendAll(go, "OnCollisionEnter2D", new Collision2D { gameObject = contact.gameObject });
                    Engine.SendAll(contact.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = go });
                }
                if (!go.activeInHierarchy)
                    continue;
                body.contacts = touching;
                if (touching.Any(c => c.gameObject.activeInHierarchy))
                    body.velocity = Vector2.zero;
                else
                    go.transform.position = next;
            }
        }

        // Strict, with a margin for rounding: tiles side by side don't touch.
        static bool Overlap(Vector3 at, BoxCollider2D box, BoxCollider2D other)
        {
            Vector3 p = other.transform.position;
            return Math.Abs(at.x - p.x) < (box.size.x + other.size.x) / 2 - 0.001f
                && Math.Abs(at.y - p.y) < (box.size.y + other.size.y) / 2 - 0.001f;
        }

        /// <summary>A deactivated body loses its velocity.</summary>
        internal static void Stop(GameObject go)
        {
            Rigidbody2D body = go.GetComponent<Rigidbody2D>();
            if (body != null)
            {
                body.velocity = Vector2.zero;
                body.contacts.Clear();
            }
        }
    }
}
