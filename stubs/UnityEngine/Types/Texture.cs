// Stand-in for the Unity engine: Texture, Texture2D (pixels kept in memory, real PNG via BigGustave) and Sprite (plain working replacement, not the engine).
using System;
using BigGustave;

namespace UnityEngine
{
    public class Texture : Object
    {
        protected int m_Width;
        protected int m_Height;

        public int width { get { return m_Width; } }
        public int height { get { return m_Height; } }
    }

    public class Texture2D : Texture
    {
        private Color[] m_Pixels;

        // A blank 1x1 texture (the placeholder for a missing asset).
        public Texture2D() : this(1, 1)
        {
        }

        public Texture2D(int width, int height)
        {
            Allocate(width, height);
        }

        private void Allocate(int width, int height)
        {
            m_Width = Math.Max(1, width);
            m_Height = Math.Max(1, height);
            m_Pixels = new Color[m_Width * m_Height];
            for (int i = 0; i < m_Pixels.Length; i++)
            {
                m_Pixels[i] = Color.white;
            }
        }

        public Color GetPixel(int x, int y)
        {
            x = Mathf.Clamp(x, 0, m_Width - 1);
            y = Mathf.Clamp(y, 0, m_Height - 1);
            return m_Pixels[y * m_Width + x];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= m_Width || y >= m_Height)
            {
                return;
            }
            m_Pixels[y * m_Width + x] = color;
        }

        public Color[] GetPixels()
        {
            return (Color[])m_Pixels.Clone();
        }

        public void Apply()
        {
        }

        // Rows run bottom-up in the texture and top-down in the PNG.
        public byte[] EncodeToPNG()
        {
            PngBuilder builder = PngBuilder.Create(m_Width, m_Height, true);
            for (int y = 0; y < m_Height; y++)
            {
                for (int x = 0; x < m_Width; x++)
                {
                    Color c = m_Pixels[y * m_Width + x];
                    builder.SetPixel(new Pixel(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a), false), x, m_Height - 1 - y);
                }
            }
            return builder.Save();
        }

        // Replaces size and pixels with the PNG's; false (and the texture unchanged) when the data is no PNG.
        public bool LoadImage(byte[] data)
        {
            Png png;
            try
            {
                png = Png.Open(data, (IChunkVisitor)null);
            }
            catch (Exception)
            {
                return false;
            }
            Allocate(png.Width, png.Height);
            for (int y = 0; y < m_Height; y++)
            {
                for (int x = 0; x < m_Width; x++)
                {
                    Pixel p = png.GetPixel(x, m_Height - 1 - y);
                    m_Pixels[y * m_Width + x] = new Color(p.R / 255f, p.G / 255f, p.B / 255f, png.HasAlphaChannel ? p.A / 255f : 1f);
                }
            }
            return true;
        }

        private static byte ToByte(float f)
        {
            return (byte)Math.Round(Mathf.Clamp01(f) * 255f);
        }
    }

    public class Sprite : Object
    {
        private Texture2D m_Texture;
        private Rect m_Rect;
        private Vector2 m_Pivot;
        private float m_PixelsPerUnit = 100f;

        // A blank sprite (the placeholder for a missing asset): one unit square, pivot in the centre.
        public Sprite()
        {
            m_Rect = new Rect(0f, 0f, 100f, 100f);
            m_Pivot = new Vector2(0.5f, 0.5f);
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return Create(texture, rect, pivot, 100f);
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            Sprite sprite = new Sprite();
            sprite.m_Texture = texture;
            sprite.m_Rect = rect;
            sprite.m_Pivot = pivot;
            sprite.m_PixelsPerUnit = pixelsPerUnit;
            return sprite;
        }

        public Texture2D texture { get { return m_Texture; } }
        public Rect rect { get { return m_Rect; } }

        // Local-space box: size in units, centred relative to the pivot.
        public Bounds bounds
        {
            get
            {
                Vector3 size = new Vector3(m_Rect.width / m_PixelsPerUnit, m_Rect.height / m_PixelsPerUnit, 0f);
                Vector3 center = new Vector3((0.5f - m_Pivot.x) * size.x, (0.5f - m_Pivot.y) * size.y, 0f);
                return new Bounds(center, size);
            }
        }
    }
}
