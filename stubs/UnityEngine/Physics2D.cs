// Stand-in for Unity's 2D physics: bodies that move by velocity and gravity, land on colliders that have no
// body (the ground), and axis-aligned box colliders whose triggers report the overlaps that start.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public float gravityScale = 1;
        internal bool grounded;

        /// <summary>
        /// The mode is ignored here: Force and Impulse both add the vector straight to velocity,
        /// whereas Unity divides both by mass and also scales Force by the step time.
        /// </summary>
        public void AddForce(Vector2 force, ForceMode2D mode) { velocity = velocity + force; } // a mass of 1
        /// <summary>
        /// The body is empty here, whereas Unity's AddTorque turns the body.
        /// </summary>
        public void AddTorque(float torque) { }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset;
        public bool isTrigger;

        internal Rigidbody2D body
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.gameObject.GetComponent<Rigidbody2D>() is Rigidbody2D rb) return rb;
                return null;
            }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal void Bounds(out Vector2 min, out Vector2 max)
        {
            Vector3 s = transform.lossyScale;
            Vector2 c = (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y);
            Vector2 h = new Vector2(System.Math.Abs(size.x * s.x), System.Math.Abs(size.y * s.y)) / 2;
            min = c - h;
            max = c + h;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Here gravity is a float applied only along y, whereas Unity's Physics2D.gravity is a
        /// Vector2.
        /// </summary>
        public static float gravity = -9.81f;
        internal static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        static List<BoxCollider2D> Colliders()
        {
            var list = new List<BoxCollider2D>();
            foreach (GameObject g in Engine.objects)
                if (g.running && g.GetComponent<BoxCollider2D>() is BoxCollider2D c && c.enabled) list.Add(c);
            return list;
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            a.Bounds(out Vector2 amin, out Vector2 amax);
            b.Bounds(out Vector2 bmin, out Vector2 bmax);
            return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y;
        }

        static void Tell(Collider2D c, object other)
        {
            c.gameObject.SendMessage("OnTriggerEnter2D", other);
            if (c.body != null && c.body.gameObject != c.gameObject) c.body.gameObject.SendMessage("OnTriggerEnter2D", other);
        }

        internal static void Step(float dt)
        {
            List<BoxCollider2D> colliders = Colliders();
            foreach (GameObject g in Engine.objects.ToArray())
            {
                Rigidbody2D rb = g.GetComponent<Rigidbody2D>();
                if (rb == null || !g.running) continue;
                if (!rb.isKinematic) rb.velocity.y += gravity * rb.gravityScale * dt;
                g.transform.position = g.transform.position + (Vector3)(rb.velocity * dt);
                BoxCollider2D box = g.GetComponent<BoxCollider2D>();
                if (rb.isKinematic || box == null || box.isTrigger || !box.enabled) continue;
                bool onGround = false;
                foreach (BoxCollider2D ground in colliders)
                {
                    // Bodies are only lifted onto colliders without a body when they fall onto
                    // them; unlike Unity, nothing blocks them sideways or from below.
                    if (ground.isTrigger || ground.body != null || !Overlap(box, ground) || rb.velocity.y > 0) continue;
                    box.Bounds(out Vector2 min, out Vector2 max);
                    ground.Bounds(out Vector2 gmin, out Vector2 gmax);
                    if (min.y - rb.velocity.y * dt < gmax.y - 0.001f) continue;
                    g.transform.position = g.transform.position + new Vector3(0, gmax.y - min.y, 0);
                    rb.velocity.y = 0;
                    onGround = true;
                    if (!rb.grounded) g.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = ground.gameObject });
                }
                rb.grounded = onGround;
            }

            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    BoxCollider2D a = colliders[i], b = colliders[j];
                    if (!(a.isTrigger || b.isTrigger) || a.body == b.body || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Tell(a, b);
                    Tell(b, a);
                }
            touching.Clear();
            touching.UnionWith(now);
        }
    }
}
