// Stand-in for Unity's Renderer: a component that holds its material.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material m_Material;

        public bool enabled { get; set; } = true;

        /// <summary>The renderer's own material, made on first use as Unity does.</summary>
        public Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material();
                }
                return m_Material;
            }
            set { m_Material = value; }
        }
    }
}
