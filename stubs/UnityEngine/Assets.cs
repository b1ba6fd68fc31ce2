// Stand-in for Unity's asset types (Unity isn't on this machine): TextAsset holds a file's bytes; textures, sprites, materials, clips are blank placeholders.
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Asset types that hold only sizes and references: TextAsset keeps its bytes and decodes them
    /// as UTF-8, while calls that would touch the GPU or a device change nothing.
    /// </summary>
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)System.Activator.CreateInstance(typeof(T), true);
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text); }
        public TextAsset(byte[] bytes) { m_bytes = bytes; }

        public byte[] bytes => m_bytes;
        public string text => Encoding.UTF8.GetString(m_bytes);
        public long dataSize => m_bytes.Length;
        public override string ToString() => text;
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        private Color32[] m_pixels;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { format = textureFormat; }

        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;

        public void SetPixels32(Color32[] colors) { m_pixels = colors; }
        public Color32[] GetPixels32() => m_pixels ?? new Color32[width * height];
        /// <summary>
        /// ReadPixels copies nothing in this stub; in Unity it reads from the active render target
        /// into this texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public bool Resize(int width, int height) { this.width = width; this.height = height; return true; }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }

        public static RenderTexture active { get; set; }
        public static RenderTexture GetTemporary(int width, int height) => new RenderTexture(width, height, 0);
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) => new RenderTexture(width, height, depthBuffer);
        public static void ReleaseTemporary(RenderTexture temp) { }
        public bool Create() => true;
        public void Release() { }
    }

    public sealed class WebCamTexture : Texture
    {
        public WebCamTexture() { }
        /// <summary>
        /// Always false in this stub, and Play does nothing, whereas in Unity Play starts the
        /// camera.
        /// </summary>
        public bool isPlaying => false;
        public void Play() { }
        public void Stop() { }
        public Color32[] GetPixels32() => new Color32[width * height];
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public Rect textureRect => rect;
        public float pixelsPerUnit { get; private set; } = 100f;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
            => new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit };
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always gives a new Shader in this stub, while Unity gives null for a name it cannot
        /// find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; color = source.color; }

        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public void SetInt(string name, int value) { }
        public void SetTexture(string name, Texture value) { }
        public void SetTexture(int nameID, Texture value) { }
    }

    public class AudioClip : Object
    {
        public float length => 0f;
        public int channels => 1;
        public int frequency => 44100;
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7
    }
}
