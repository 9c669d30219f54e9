// Stand-in for the Grid Framework add-on: the Nearest and Align extensions for rectangular grids (plain working replacement).
using UnityEngine;
using GridFramework.Grids;

namespace GridFramework.Extensions
{
    public static class Nearest
    {
        public static class Rectangular
        {
            // Center gives the nearest cell's centre in grid coordinates, where centres lie at
            // whole numbers plus one half.
            public static Vector3 NearestCell(RectGrid grid, Vector3 point, RectGrid.CoordinateSystem system)
            {
                Vector3 g = grid.WorldToGrid(point);
                return new Vector3(Mathf.Floor(g.x) + 0.5f, Mathf.Floor(g.y) + 0.5f, Mathf.Floor(g.z) + 0.5f);
            }
        }
    }

    public static class Align
    {
        public static class Rectangular
        {
            // An axis with an odd (rounded) scale puts the object's centre on a cell centre, an
            // even one on a grid line, so the object covers whole cells.
            public static void AlignTransform(RectGrid grid, Transform transform)
            {
                Vector3 g = grid.WorldToGrid(transform.position);
                Vector3 scale = transform.localScale;
                Vector3 spacing = grid.Spacing;
                Vector3 aligned = new Vector3(AlignAxis(g.x, scale.x, spacing.x), AlignAxis(g.y, scale.y, spacing.y), AlignAxis(g.z, scale.z, spacing.z));
                transform.position = grid.GridToWorld(aligned);
            }

            private static float AlignAxis(float value, float scale, float spacing)
            {
                int cells = Mathf.Max(1, Mathf.RoundToInt(Mathf.Abs(scale) / spacing));
                if (cells % 2 == 0)
                {
                    return Mathf.Round(value);
                }
                return Mathf.Floor(value) + 0.5f;
            }
        }
    }
}
