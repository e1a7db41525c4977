// Stand-in for the Unity engine: not the engine itself, only what the game's scripts call, so that
// they run for real on .NET. See README.md. Nothing is drawn: textures keep real pixels, and a
// camera's render leaves blank ones.
namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32,
        ARGB32
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    /// <summary>A picture with real pixels, row by row from the bottom left.</summary>
    public class Texture2D : Texture
    {
        private Color32[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])pixels.Clone();
        }

        public void SetPixels32(Color32[] colors)
        {
            SetPixels32(0, 0, width, height, colors);
        }

        /// <summary>Writes a block; the block must lie inside the texture.</summary>
        public void SetPixels32(int x, int y, int blockWidth, int blockHeight, Color32[] colors)
        {
            if (x < 0 || y < 0 || x + blockWidth > width || y + blockHeight > height || colors.Length < blockWidth * blockHeight)
            {
                throw new System.ArgumentException("Texture block out of range");
            }
            for (int row = 0; row < blockHeight; row++)
            {
                System.Array.Copy(colors, row * blockWidth, pixels, (y + row) * width + x, blockWidth);
            }
        }

        public void Apply()
        {
        }

        public void Apply(bool updateMipmaps)
        {
        }

        /// <summary>Reads the active render target, which holds blank pixels: nothing is drawn.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            SetPixels32(destX, destY, (int)source.width, (int)source.height, new Color32[(int)source.width * (int)source.height]);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, name = texture.name };
        }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>A camera that renders nothing; its pixel size is set by the scene.</summary>
    public class Camera : Behaviour
    {
        public int pixelWidth { get; set; } = 1080;
        public int pixelHeight { get; set; } = 1920;
        public float aspect { get; set; }
        public RenderTexture targetTexture { get; set; }

        public void Render()
        {
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }
}
