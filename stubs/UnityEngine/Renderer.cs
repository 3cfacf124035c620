// Stand-in for Unity's renderers and meshes (Renderer, MeshRenderer, SkinnedMeshRenderer, MeshFilter, Mesh, ParticleSystem): components that hold their materials and values.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material[] m_Materials = new Material[0];

        public bool enabled { get; set; } = true;
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool castShadows { get; set; }
        public bool receiveShadows { get; set; }

        public Material material
        {
            get
            {
                if (m_Materials.Length == 0)
                {
                    m_Materials = new Material[] { new Material() };
                }
                return m_Materials[0];
            }
            set { m_Materials = new Material[] { value }; }
        }

        public Material sharedMaterial
        {
            get { return material; }
            set { material = value; }
        }

        public Material[] materials
        {
            get { return m_Materials; }
            set { m_Materials = value ?? new Material[0]; }
        }

        public Material[] sharedMaterials
        {
            get { return m_Materials; }
            set { m_Materials = value ?? new Material[0]; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
        public Mesh sharedMesh { get; set; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];

        public void Clear()
        {
            vertices = new Vector3[0];
            triangles = new int[0];
            uv = new Vector2[0];
            colors = new Color[0];
        }

        public void RecalculateBounds()
        {
        }

        public void RecalculateNormals()
        {
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool loop { get; set; }
        public float duration { get; set; }
        public float playbackSpeed { get; set; } = 1f;

        public void Play()
        {
            isPlaying = true;
        }

        public void Play(bool withChildren)
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Stop(bool withChildren)
        {
            isPlaying = false;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Clear()
        {
        }

        public void Simulate(float t)
        {
        }
    }
}
