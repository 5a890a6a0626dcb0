// Stand-in for Unity's textures and sprites (UnityEngine.Texture, Texture2D, TextureFormat, RenderTexture, Sprite):
// pixels kept in memory, (0, 0) at the bottom left as in Unity; Texture2D writes and reads real PNG files.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
        /// <summary>Row by row from the bottom, width * height colours.</summary>
        internal Color[] pixels = Array.Empty<Color>();

        public int width { get; private set; }

        public int height { get; private set; }

        internal void Resize(int newWidth, int newHeight, Color[] newPixels = null)
        {
            width = newWidth;
            height = newHeight;
            pixels = newPixels ?? new Color[newWidth * newHeight];
        }

        /// <summary>Outside the texture reads the nearest edge pixel, as Unity's clamp mode does.</summary>
        internal Color PixelAt(int x, int y)
        {
            return pixels.Length == 0 ? default : pixels[Math.Clamp(y, 0, height - 1) * width + Math.Clamp(x, 0, width - 1)];
        }
    }

    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4,
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
            : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            Resize(width, height);
        }

        public Color GetPixel(int x, int y) => PixelAt(x, y);

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height)
            {
                pixels[y * width + x] = color;
            }
        }

        /// <summary>Nothing to upload here.</summary>
        public void Apply()
        {
        }

        /// <summary>Copies the source rectangle of RenderTexture.active (clear black without one) to (destX, destY).</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture from = RenderTexture.active;
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    SetPixel(destX + x, destY + y, from == null ? default : from.PixelAt((int)source.x + x, (int)source.y + y));
                }
            }
        }

        public byte[] EncodeToPNG() => Png.Encode(width, height, pixels);

        /// <summary>Takes a PNG's size and (for 8-bit, non-interlaced images) its pixels; anything else answers false.</summary>
        public bool LoadImage(byte[] data)
        {
            if (!Png.TryDecode(data, out int newWidth, out int newHeight, out Color[] newPixels))
            {
                return false;
            }
            Resize(newWidth, newHeight, newPixels);
            return true;
        }
    }

    /// <summary>Nothing renders into it: its pixels stay clear black unless a test writes them.</summary>
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            Resize(width, height);
        }

        public static RenderTexture active { get; set; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture };
        }
    }
}
