namespace CALVEZA.Common.Extensions
{
  /// <summary>
  ///   Contains extension methods for the <c>int</c> type.
  /// </summary>
  public static class IntegerExtensions
  {
    /// <summary>
    ///   Determines whether the integer is inside the specified range (inclusive).
    /// </summary>
    /// <param name="value">
    ///   The <c>int</c> being compared.
    /// </param>
    /// <param name="lower">
    ///   The lower bound of the range.
    /// </param>
    /// <param name="upper">
    ///   The upper bound of the range.
    /// </param>
    public static bool IsInRange(this int value, int lower, int upper)
    {
      // Both bounds are inclusive; if lower exceeds upper no value is in range.
      return value >= lower && value <= upper;
    }
  }
}
