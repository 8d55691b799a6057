// Stand-in for the Unity engine: box colliders, wheels, rigidbodies and ray casts. No motion is
// simulated: the host moves transforms and sets wheel rpm as the road would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A box (center, size) in its object's space.</summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal IEnumerable<Vector3> Corners()
        {
            for (int i = 0; i < 8; i++)
                yield return transform.TransformPoint(center + new Vector3(((i & 1) - 0.5f) * size.x, (((i >> 1) & 1) - 0.5f) * size.y, (((i >> 2) & 1) - 0.5f) * size.z));
        }

        /// <summary>The world box that holds this collider's corners.</summary>
        internal Box WorldBounds()
        {
            var c = Corners().ToList();
            return new Box { min = new Vector3(c.Min(p => p.x), c.Min(p => p.y), c.Min(p => p.z)), max = new Vector3(c.Max(p => p.x), c.Max(p => p.y), c.Max(p => p.z)) };
        }

        internal struct Box
        {
            public Vector3 min, max;
            public bool Overlaps(Box o) => min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
        }

        /// <summary>Distance along the ray to this box, or null when the ray misses it or starts inside it.</summary>
        internal float? Intersect(Ray ray)
        {
            Quaternion inv = Quaternion.Inverse(transform.rotation);
            Vector3 o = inv * (ray.origin - transform.position) - center, d = inv * ray.direction;
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, half = { size.x / 2, size.y / 2, size.z / 2 };
            for (int a = 0; a < 3; a++)
            {
                if (Math.Abs(dd[a]) < 1e-9f) { if (Math.Abs(oo[a]) > half[a]) return null; continue; }
                float t1 = (-half[a] - oo[a]) / dd[a], t2 = (half[a] - oo[a]) / dd[a];
                if (t1 > t2) (t1, t2) = (t2, t1);
                tMin = Math.Max(tMin, t1); tMax = Math.Min(tMax, t2);
            }
            return tMin <= tMax && tMin >= 0 ? tMin : (float?)null;
        }
    }

    public class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, steerAngle, radius = 0.5f, suspensionDistance = 0.1f;
        /// <summary>What the wheel reports; the host sets it as the road would turn the wheel.</summary>
        public float rpm { get; set; }

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = default;
            bool grounded = Physics.Raycast(transform.TransformPoint(center), -transform.up, out RaycastHit h, suspensionDistance + radius);
            // Only point and collider exist here, while Unity's WheelHit also reports normal,
            // force and slip values.
            if (grounded) { hit.point = h.point; hit.collider = h.collider; }
            return grounded;
        }
    }

    public struct WheelHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// A plain field starting at zero, while Unity computes the centre of mass from the
        /// attached colliders until a script sets it.
        /// </summary>
        public Vector3 centerOfMass;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        internal static IEnumerable<Collider> Live() => Engine.Live<Collider>().Where(c => c.enabled);

        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, float.PositiveInfinity);

        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            float best = maxDistance;
            bool found = false;
            foreach (Collider c in Live())
                if (c.Intersect(ray) is float t && t <= best)
                {
                    best = t; found = true;
                    hit = new RaycastHit { collider = c, distance = t, point = ray.origin + ray.direction * t };
                }
            return found;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) => Raycast(new Ray(origin, direction), out hit, maxDistance);
    }
}
