/*
 * Builds a HashSet from any sequence, dropping duplicates with the default equality comparer.
 */
namespace CALVEZA.Common.Extensions
{
  using System.Collections.Generic;

  public static class ConversionExtensions
  {
    public static HashSet<T> ToHashSet<T>(this IEnumerable<T> source)
    {
      return new HashSet<T>(source);
    }
  }
}
