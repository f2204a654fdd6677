// Stand-in for Unity: plain box physics. Colliders are axis-aligned boxes; a CharacterController stops on the
// top of a solid box when it moves down, and gets OnTriggerEnter / OnTriggerExit for trigger boxes after each FixedUpdate.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;

        internal virtual (Vector3 min, Vector3 max) Bounds(Vector3 position) { return (position, position); }

        internal bool Live { get { return !destroyed && !gameObject.prefab && gameObject.activeInHierarchy; } }

        internal static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b)
        {
            return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        /// <summary>
        /// Only the center turns with the rotation, and scale is ignored. The box stays
        /// axis-aligned, whereas Unity's box turns with its transform.
        /// </summary>
        internal override (Vector3 min, Vector3 max) Bounds(Vector3 position)
        {
            Vector3 c = position + transform.rotation * center, half = size * 0.5f;
            return (c - half, c + half);
        }
    }

    public class ControllerColliderHit
    {
        public Vector3 normal;
    }

    public class CharacterController : Collider
    {
        public Vector3 center = new Vector3(0, 1, 0);
        public float radius = 0.5f;
        public float height = 2;
        [NonSerialized] internal List<Collider> touching = new List<Collider>();

        internal override (Vector3 min, Vector3 max) Bounds(Vector3 position)
        {
            Vector3 c = position + center, half = new Vector3(radius, height / 2, radius);
            return (c - half, c + half);
        }

        /// <summary>
        /// Only downward motion is stopped, on the top of a solid box, and it returns nothing.
        /// Unity sweeps a capsule against every side, slides along walls and returns
        /// CollisionFlags.
        /// </summary>
        public void Move(Vector3 motion)
        {
            Vector3 target = transform.position + motion;
            float bottom = Bounds(transform.position).min.y, newBottom = bottom + motion.y;
            Collider ground = null;
            float top = float.MinValue;
            if (motion.y < 0)
            {
                (Vector3 min, Vector3 max) box = Bounds(target);
                foreach (Collider other in Physics.Colliders(this))
                {
                    (Vector3 min, Vector3 max) b = other.Bounds(other.transform.position);
                    if (!other.isTrigger && b.max.y <= bottom + 1e-4f && b.max.y > newBottom && b.max.y > top
                        && box.min.x < b.max.x && b.min.x < box.max.x && box.min.z < b.max.z && b.min.z < box.max.z)
                    {
                        ground = other;
                        top = b.max.y;
                    }
                }
            }
            if (ground != null) target.y += top - newBottom;
            transform.position = target;
            if (ground != null) gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { normal = Vector3.up });
        }
    }

    public static class Physics
    {
        internal static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        /// <summary>
        /// There is no third argument here, so a pair can be ignored but never restored. Unity's
        /// ignore argument defaults to true.
        /// </summary>
        public static void IgnoreLayerCollision(int layer1, int layer2)
        {
            ignored.Add((layer1, layer2));
            ignored.Add((layer2, layer1));
        }

        internal static IEnumerable<Collider> Colliders(Collider of)
        {
            foreach (GameObject go in Engine.objects.ToArray())
                foreach (Component c in go.components)
                    if (c is Collider other && other != of && other.Live && !ignored.Contains((of.gameObject.layer, go.layer)))
                        yield return other;
        }

        /// <summary>
        /// Trigger messages go only to the controller's object. Unity also sends them to the
        /// trigger's object.
        /// </summary>
        internal static void Step()
        {
            foreach (Object found in Object.FindObjectsOfType(typeof(CharacterController)))
            {
                var controller = (CharacterController)found;
                var now = new List<Collider>();
                foreach (Collider other in Colliders(controller))
                    if (other.isTrigger && Collider.Overlap(controller.Bounds(controller.transform.position), other.Bounds(other.transform.position)))
                        now.Add(other);
                List<Collider> before = controller.touching;
                controller.touching = now;
                foreach (Collider other in before)
                    if (!now.Contains(other)) controller.gameObject.SendMessage("OnTriggerExit", other);
                foreach (Collider other in now)
                    if (!before.Contains(other) && controller.Live) controller.gameObject.SendMessage("OnTriggerEnter", other);
            }
        }
    }
}
