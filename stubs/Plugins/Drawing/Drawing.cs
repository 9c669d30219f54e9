// Stand-in for the Drawing texture-painting add-on: round brush stamps and lines into a Texture2D's pixels (plain working replacement).
using UnityEngine;

namespace Drawing
{
    public enum Samples
    {
        None,
        Samples2,
        Samples4,
        Samples8,
        Samples16,
        Samples32
    }

    public static class Drawing
    {
        public static Samples NumSamples = Samples.None;

        public static Texture2D Paint(Vector2 pos, float rad, Color col, float hardness, Texture2D tex)
        {
            int n = 1 << (int)NumSamples;
            int minX = Mathf.Max(0, Mathf.FloorToInt(pos.x - rad));
            int maxX = Mathf.Min(tex.width - 1, Mathf.CeilToInt(pos.x + rad));
            int minY = Mathf.Max(0, Mathf.FloorToInt(pos.y - rad));
            int maxY = Mathf.Min(tex.height - 1, Mathf.CeilToInt(pos.y + rad));
            for (int x = minX; x <= maxX; x++)
            {
                for (int y = minY; y <= maxY; y++)
                {
                    // Coverage is averaged over n points spread inside the pixel; hardness sharpens
                    // the brush edge.
                    float coverage = 0f;
                    for (int i = 0; i < n; i++)
                    {
                        float ox = n == 1 ? 0f : (i + 0.5f) / n - 0.5f;
                        float oy = n == 1 ? 0f : (i * 0.618034f) % 1f - 0.5f;
                        float dist = Vector2.Distance(new Vector2(x + ox, y + oy), pos);
                        coverage += Mathf.Clamp01((rad - dist) * hardness);
                    }
                    coverage /= n;
                    if (coverage > 0f)
                    {
                        tex.SetPixel(x, y, Color.Lerp(tex.GetPixel(x, y), col, coverage));
                    }
                }
            }
            return tex;
        }

        public static Texture2D PaintLine(Vector2 from, Vector2 to, float rad, Color col, float hardness, Texture2D tex)
        {
            // Stamps are spaced half a radius apart (at most one pixel), so the line has no gaps.
            float step = Mathf.Clamp(0.5f * rad, 0.01f, 1f);
            int stamps = Mathf.CeilToInt(Vector2.Distance(from, to) / step);
            for (int i = 0; i <= stamps; i++)
            {
                Paint(Vector2.Lerp(from, to, stamps == 0 ? 0f : (float)i / stamps), rad, col, hardness, tex);
            }
            return tex;
        }
    }
}
