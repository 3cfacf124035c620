// Stand-in for Unity's art assets (Texture, Texture2D, Material, AudioClip, AnimationClip, Mesh, AssetBundle): blank placeholders that hold their values.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Texture2D : Texture
    {
        internal Texture2D()
        {
        }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Material : Object
    {
        public int renderQueue { get; set; } = 3000;
    }

    public class AudioClip : Object
    {
    }

    public class AnimationClip : Object
    {
    }

    public class Mesh : Object
    {
    }

    /// <summary>A downloaded bundle: Load answers the view of that name under Resources, else a blank object of the type.</summary>
    public class AssetBundle : Object
    {
        public Object Load(string name)
        {
            return Load(name, typeof(GameObject));
        }

        public Object Load(string name, Type type)
        {
            Object o = Resources.Load(name, type);
            if (o == null && type == typeof(GameObject))
            {
                o = new GameObject(name, true);
            }
            return o;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
        }
    }
}
