// Stand-in for Unity's asset types (materials, shaders, textures, sprites, fonts, meshes, clips): values are kept, nothing draws.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        /// Any shader name is known: the same name gives the same shader.
        public static Shader Find(string name)
        {
            // Unity returns null for a name it has no shader for, but here every name yields a
            // shader.
            Shader s;
            if (!s_Shaders.TryGetValue(name, out s))
            {
                s = new Shader { name = name };
                s_Shaders[name] = s;
            }
            return s;
        }
    }

    public class Material : Object
    {
        Dictionary<string, object> m_Props = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; }

        public Shader shader { get; set; }

        T Get<T>(string name)
        {
            object v;
            return m_Props.TryGetValue(name, out v) && v is T ? (T)v : default(T);
        }

        public void SetColor(string name, Color value) { m_Props[name] = value; }
        public Color GetColor(string name) { return m_Props.ContainsKey(name) ? Get<Color>(name) : Color.white; }
        public void SetFloat(string name, float value) { m_Props[name] = value; }
        public void SetVector(string name, Vector4 value) { m_Props[name] = value; }
        public void SetTexture(string name, Texture value) { m_Props[name] = value; }

        internal override Object CloneAsset()
        {
            Material m = (Material)base.CloneAsset();
            m.m_Props = new Dictionary<string, object>(m_Props);
            return m;
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public enum FilterMode
    {
        Bilinear = 1
    }

    public enum TextureFormat
    {
        RGBA32 = 4
    }

    /// A texture of pixels kept in memory.
    public sealed class Texture2D : Texture
    {
        Color32[] m_Pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            m_Pixels = new Color32[width * height];
        }

        /// Level n of the mip chain: each pixel the mean of a 2^n square of the full texture.
        public Color32[] GetPixels32(int miplevel)
        {
            // Levels are averaged from the current pixels on each call, even for a texture made
            // without mipmaps or not yet applied, while Unity reads the mip levels it keeps, which
            // Apply refreshes.
            int f = 1 << miplevel, w = Math.Max(1, width >> miplevel), h = Math.Max(1, height >> miplevel);
            Color32[] result = new Color32[w * h];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int r = 0, g = 0, b = 0, a = 0, n = 0;
                    for (int yy = y * f; yy < Math.Min(height, (y + 1) * f); yy++)
                    {
                        for (int xx = x * f; xx < Math.Min(width, (x + 1) * f); xx++)
                        {
                            Color32 c = m_Pixels[yy * width + xx];
                            r += c.r;
                            g += c.g;
                            b += c.b;
                            a += c.a;
                            n++;
                        }
                    }
                    n = Math.Max(n, 1);
                    result[y * w + x] = new Color32((byte)(r / n), (byte)(g / n), (byte)(b / n), (byte)(a / n));
                }
            }
            return result;
        }
        public void SetPixels32(Color32[] colors) { SetPixels32(colors, 0); }
        public void SetPixels32(Color32[] colors, int miplevel)
        {
            // miplevel is ignored here: the array always replaces the full-size pixels, while
            // Unity writes the mip level asked for.
            if (colors == null || colors.Length != m_Pixels.Length) throw new ArgumentException("Array size must be at least width*height");
            colors.CopyTo(m_Pixels, 0);
        }
        public void Apply() { }

        /// The pixels as an uncompressed PNG file.
        public byte[] EncodeToPNG() { return Images.Encode(width, height, m_Pixels); }
    }

    public sealed class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }

        public int depth { get; set; }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer)
        {
            return GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default);
        }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            // Each call makes a new texture and ReleaseTemporary keeps nothing, while Unity pools
            // these and may hand back one released before.
            return new RenderTexture(width, height, depthBuffer);
        }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Default = 7
    }

    public sealed class Sprite : Object
    {
        public Rect rect { get; set; }
        public Texture2D texture { get; set; }
    }

    public sealed class Font : Object
    {
        public delegate void FontTextureRebuildCallback();
    }

    public sealed class Mesh : Object
    {
        public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
    }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);

        public float length { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapFar { get; set; }
    }

    public sealed class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
    }

    public sealed class StaticBatchingUtility
    {
        public static void Combine(GameObject staticBatchRoot) { }
    }

    public sealed class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public sealed class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
