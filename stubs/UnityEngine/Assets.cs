// Stand-in for Unity's art assets (Texture, Texture2D, Material, Shader, AudioClip, AnimationClip, AssetBundle): blank placeholders that hold their values.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D() : this(2, 2)
        {
        }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
        {
        }

        public TextureFormat format { get; set; }

        public bool LoadImage(byte[] data)
        {
            return data != null && data.Length > 0;
        }

        public void Apply()
        {
        }

        public Color GetPixel(int x, int y)
        {
            return Color.clear;
        }

        public void SetPixel(int x, int y, Color color)
        {
        }

        public byte[] EncodeToPNG()
        {
            return new byte[0];
        }
    }

    public class Material : Object
    {
        public Material()
        {
        }

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            mainTexture = source.mainTexture;
            color = source.color;
            renderQueue = source.renderQueue;
        }

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public Color color { get; set; } = Color.white;
        public int renderQueue { get; set; } = 3000;
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            Shader s = new Shader();
            s.name = name;
            return s;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
    }

    public class AssetBundle : Object
    {
        public Object mainAsset
        {
            get { return Load(name); }
        }

        public Object Load(string name)
        {
            return Load(name, typeof(GameObject));
        }

        public Object Load(string name, Type type)
        {
            Object o = Resources.Load(name, type);
            if (o == null && typeof(Object).IsAssignableFrom(type) && !type.IsAbstract)
            {
                o = type == typeof(GameObject) ? new GameObject(name, true) : (Object)Activator.CreateInstance(type, true);
                o.name = name;
            }
            return o;
        }

        public Object LoadAsset(string name)
        {
            return Load(name);
        }

        public Object LoadAsset(string name, Type type)
        {
            return Load(name, type);
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return (T)Load(name, typeof(T));
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
        }
    }

    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }

    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }

    public enum WrapMode
    {
        Once = 1,
        Loop = 2,
        PingPong = 4,
        Default = 0,
        ClampForever = 8,
        Clamp = 1
    }
}
