// Stand-in for UnityEngine's Renderer, MeshRenderer, SpriteRenderer, Material, Texture, Texture2D, Sprite, TextAsset and TextMesh (Unity 4.x API), written from the game's callers.
using System;

// Nothing is drawn: these keep the values the game sets and reads.
namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Material : Object
    {
        internal Renderer m_owner;      // the renderer this instance was made for by Renderer.material

        internal Material() { }

        public Color color { get; set; } = Color.white;
    }

    // Every renderer starts with a blank shared material (the art is missing). Reading material makes
    // the renderer its own copy of the shared one, which then is its shared material, as in Unity.
    public class Renderer : Component
    {
        Material m_shared = new Material { name = "Default-Material" };
        bool m_enabled = true;

        public bool enabled { get => m_enabled; set => m_enabled = value; }
        public Material sharedMaterial { get => m_shared; set => m_shared = value; }

        public Material material
        {
            get
            {
                if (m_shared != null && !ReferenceEquals(m_shared.m_owner, this))
                {
                    var copy = (Material)Instantiate(m_shared);
                    copy.name = m_shared.name + " (Instance)";
                    copy.m_owner = this;
                    m_shared = copy;
                }
                return m_shared;
            }
            set => m_shared = value;
        }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class Texture : Object
    {
        internal int m_width, m_height;

        internal Texture() { }

        public int width => m_width;
        public int height => m_height;
    }

    // Pixels are kept as Colors, rows bottom to top as in Unity; the image bytes are kept, not decoded.
    public class Texture2D : Texture
    {
        Color[] m_pixels;
        internal byte[] m_image;

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            m_width = width;
            m_height = height;
            this.format = format;
            m_pixels = new Color[width * height];
        }

        public TextureFormat format { get; private set; }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            if (x < 0 || y < 0 || blockWidth < 0 || blockHeight < 0 || x + blockWidth > m_width || y + blockHeight > m_height)
                throw new ArgumentException("Texture rectangle is out of bounds (" + x + " + " + blockWidth + " > " + m_width + " or " + y + " + " + blockHeight + " > " + m_height + ")");
            var block = new Color[blockWidth * blockHeight];
            for (int row = 0; row < blockHeight; row++)
                Array.Copy(m_pixels, (y + row) * m_width + x, block, row * blockWidth, blockWidth);
            return block;
        }

        public void SetPixels(Color[] colors)
        {
            if (colors == null) throw new ArgumentNullException(nameof(colors));
            if (colors.Length != m_pixels.Length) { Debug.LogError("SetPixels: array size does not match the texture (" + colors.Length + " for " + m_width + "x" + m_height + ")"); return; }
            Array.Copy(colors, m_pixels, colors.Length);
        }

        // Keeps the encoded image; true when there are bytes.
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length == 0) return false;
            m_image = (byte[])data.Clone();
            return true;
        }
    }

    public class Sprite : Object
    {
        internal Sprite(Texture2D texture, Rect rect) { this.texture = texture; textureRect = rect; }

        public Texture2D texture { get; }
        public Rect textureRect { get; }
    }

    public class TextAsset : Object
    {
        internal TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }
}
