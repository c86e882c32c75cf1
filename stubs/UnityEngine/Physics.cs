// Stand-in for the Unity engine, written for this project (not Unity's code): colliders and 2D contacts,
// with no real physics. A collider's area is its object's position plus or minus half its scale.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Behaviour { }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position, sa = transform.localScale, sb = other.transform.localScale;
            return System.Math.Abs(a.x - b.x) * 2 < System.Math.Abs(sa.x) + System.Math.Abs(sb.x)
                && System.Math.Abs(a.y - b.y) * 2 < System.Math.Abs(sa.y) + System.Math.Abs(sb.y);
        }
    }

    public sealed class CircleCollider2D : Collider2D { }
    public sealed class PolygonCollider2D : Collider2D { }
    public sealed class BoxCollider2D : Collider2D { }
    public sealed class Rigidbody2D : Component { }

    public sealed class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

        // With a zero direction: the front-most 2D collider that holds the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
            new RaycastHit2D { collider = (Collider2D)Player.Pick(origin, c => c is Collider2D) };

        public static void IgnoreCollision(Collider2D a, Collider2D b)
        {
            ignored.Add((a, b));
            ignored.Add((b, a));
        }
    }
}
