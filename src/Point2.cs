using System;

/// <summary>
/// An integer point on the editor grid, also used as a one-cell direction. Up is +y, as
/// CustomLevel.Move adds y to the world position.
/// </summary>
[Serializable]
public struct Point2
{
    public int x;
    public int y;

    public Point2(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    public static Point2 up { get { return new Point2(0, 1); } }
    public static Point2 down { get { return new Point2(0, -1); } }
    public static Point2 left { get { return new Point2(-1, 0); } }
    public static Point2 right { get { return new Point2(1, 0); } }
    public static Point2 northeast { get { return new Point2(1, 1); } }
    public static Point2 northwest { get { return new Point2(-1, 1); } }
    public static Point2 southeast { get { return new Point2(1, -1); } }
    public static Point2 southwest { get { return new Point2(-1, -1); } }

    /// <summary>
    /// Lies outside any grid, so the first cell entered always differs from it.
    /// </summary>
    public static Point2 invalid { get { return new Point2(int.MinValue, int.MinValue); } }

    public static bool operator ==(Point2 a, Point2 b)
    {
        return a.x == b.x && a.y == b.y;
    }

    public static bool operator !=(Point2 a, Point2 b)
    {
        return !(a == b);
    }

    public override bool Equals(object other)
    {
        return other is Point2 && this == (Point2)other;
    }

    public override int GetHashCode()
    {
        return x * 397 ^ y;
    }
}
