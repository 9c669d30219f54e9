using System;

/// <summary> A collection of useful functions for all enumerations. </summary>
public static class EnumUtility {
    /// <summary> Gets the names of the enums of the type. </summary>
    /// <returns> The names of the enums of the type. </returns>
	public static string[] GetNames<TEnumeration>() {
		return Enum.GetNames(typeof(TEnumeration));
	}

    /// <summary>
    /// Gets the values of the enums of the type as the type.
    /// For example, you can convert the results to an array of DanceStyle via the following:
    /// DanceStyle[] ds = EnumUtility.GetValues<DanceStyle>();
    /// </summary>
    /// <returns> The values of the enums of the type. </returns>
	public static TEnumeration[] GetValues<TEnumeration>() {
		// Enum.GetValues returns a System.Array, so the cast works only when TEnumeration is an
		// enum type. Any other type throws ArgumentException inside Enum.GetValues first.
		return (TEnumeration[])Enum.GetValues(typeof(TEnumeration));
	}

    /// <summary> Gets the amount of entries in the enumeration. </summary>
    /// <returns> The count. </returns>
    public static int Count<TEnumeration>() {
        // This counts names, not distinct values. Two names that share one value both add to the
        // count.
        return GetNames<TEnumeration>().Length;
    }
}
