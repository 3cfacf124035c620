// Stand-in for Unity's physics queries: colliders, Ray, RaycastHit, LayerMask, and Physics.Raycast against the active BoxColliders.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Ray
    {
        private Vector3 m_Origin;
        private Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            m_Origin = origin;
            m_Direction = direction.normalized;
        }

        public Vector3 origin
        {
            get { return m_Origin; }
            set { m_Origin = value; }
        }

        public Vector3 direction
        {
            get { return m_Direction; }
            set { m_Direction = value.normalized; }
        }

        public Vector3 GetPoint(float distance)
        {
            return m_Origin + m_Direction * distance;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }

        public Transform transform
        {
            get { return collider == null ? null : collider.transform; }
        }
    }

    public struct LayerMask
    {
        private static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        private static readonly List<string> s_Extra = new List<string>();

        private int m_Mask;

        public int value
        {
            get { return m_Mask; }
            set { m_Mask = value; }
        }

        public static implicit operator int(LayerMask mask)
        {
            return mask.m_Mask;
        }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask m = new LayerMask();
            m.m_Mask = intVal;
            return m;
        }

        /// <summary>Built-in layers keep Unity's numbers; any other name gets the next free user layer from 8 on.</summary>
        public static int NameToLayer(string layerName)
        {
            // Unlike Unity, which returns -1 for any name not defined among the project's layers,
            // an unknown name is handed a layer here. This goes on until 24 extra layers have been
            // handed out.
            int i = System.Array.IndexOf(s_Names, layerName);
            if (i >= 0 && layerName.Length > 0)
            {
                return i;
            }
            if (string.IsNullOrEmpty(layerName))
            {
                return -1;
            }
            i = s_Extra.IndexOf(layerName);
            if (i < 0)
            {
                if (s_Extra.Count >= 24)
                {
                    return -1;
                }
                s_Extra.Add(layerName);
                i = s_Extra.Count - 1;
            }
            return 8 + i;
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string name in layerNames)
            {
                int layer = NameToLayer(name);
                if (layer >= 0)
                {
                    mask |= 1 << layer;
                }
            }
            return mask;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>Distance along the ray to this collider, or a negative number when it misses.</summary>
        internal virtual float Intersect(Ray ray, out Vector3 normal)
        {
            normal = Vector3.zero;
            return -1f;
        }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 normal;
            float d = Intersect(ray, out normal);
            if (d < 0f || d > maxDistance)
            {
                return false;
            }
            hitInfo = new RaycastHit { point = ray.GetPoint(d), normal = normal, distance = d, collider = this };
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override float Intersect(Ray ray, out Vector3 normal)
        {
            normal = Vector3.zero;
            Vector3 o = transform.InverseTransformPoint(ray.origin);
            Vector3 far = transform.InverseTransformPoint(ray.origin + ray.direction);
            Vector3 d = far - o;
            Vector3 min = center - size * 0.5f;
            Vector3 max = center + size * 0.5f;
            float tMin = float.NegativeInfinity;
            float tMax = float.PositiveInfinity;
            int axis = -1;
            for (int i = 0; i < 3; ++i)
            {
                if (Mathf.Abs(d[i]) < 1E-12f)
                {
                    if (o[i] < min[i] || o[i] > max[i])
                    {
                        return -1f;
                    }
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i];
                float t2 = (max[i] - o[i]) / d[i];
                if (t1 > t2)
                {
                    float t = t1;
                    t1 = t2;
                    t2 = t;
                }
                if (t1 > tMin)
                {
                    tMin = t1;
                    axis = i;
                }
                tMax = Mathf.Min(tMax, t2);
                if (tMin > tMax)
                {
                    return -1f;
                }
            }
            if (tMax < 0f)
            {
                return -1f;
            }
            // A ray that starts inside the box gives a hit at distance zero here, whereas Unity's
            // raycasts do not detect a collider that contains their origin.
            float hit = Mathf.Max(tMin, 0f);
            Vector3 n = Vector3.zero;
            if (axis >= 0)
            {
                n[axis] = d[axis] > 0f ? -1f : 1f;
            }
            normal = transform.TransformDirection(n);
            return (transform.TransformPoint(o + d * hit) - ray.origin).magnitude;
        }
    }

    /// <summary>
    /// It keeps the base Intersect, which always reports a miss. So unlike Unity's MeshCollider, no
    /// raycast ever hits it.
    /// </summary>
    public class MeshCollider : Collider
    {
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        }

        /// <summary>The nearest enabled, active collider on a layer in the mask that the ray hits.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                RaycastHit hit;
                if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.Raycast(ray, out hit, maxDistance))
                {
                    hits.Add(hit);
                }
            }
            // Hits come back nearest first here, an order that Unity's RaycastAll does not
            // promise.
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }
    }
}
