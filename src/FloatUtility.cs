using UnityEngine;

/// <summary> Utility functions related to floating point values. </summary>
public static class FloatUtility {
    /// <summary> The maximum amount of floating point inaccuracy possible. </summary>
	public const float MaxInaccuracy  = 0.000002f;

    /// <summary>
    /// Maps a float, X, between the ranges [A, B] and [C, D]. X should be
    /// between A and B, and A can equal negative infinity, B can equal positive
    /// infinity. The result will be between C and D with the same relative
    /// position as X has, between A and B.
    /// </summary>
    /// <returns>
    /// The new float value with a relative distance between C and D similar to
    /// X's.
    /// </returns>
    /// <param name="X">The float to convert that is between A and B.</param>
    /// <param name="A">The smallest end of the first range.</param>
    /// <param name="B">The largest end of the first range.</param>
    /// <param name="C">The smallest end of the converted range.</param>
    /// <param name="D">The largest end of the converted range.</param>
    public static float ConvertFloatBetweenRanges(float X, float A, float B, float C, float D) {
        // The inputs here directly relate to this page: http://answers.unity3d.com/answers/803169/view.html
        return (X - A) / (B - A) * (D - C) + C;
    }

    /// <summary>
    /// Maps an integer, X, from the range of A to B to C to D, rounding to the
    /// nearest integer in the range [C, D]. X should also be in the
    /// range [A, B]. See <see cref="ConvertFloatBetweenRanges"/> for more
    /// information.
    /// </summary>
    public static int ConvertIntBetweenRanges(float X, float A, float B, float C, float D) {
        // For example, X = 5 mapped from [0, 10] to [0, 3] gives 1.5, which rounds to 2.
        // Mathf.RoundToInt sends halves to the even integer, so 2.5 also gives 2, not 3.
        return Mathf.RoundToInt(ConvertFloatBetweenRanges(X, A, B, C, D));
    }
}
