/*
 * Small collection helpers: copying a NameValueCollection into a dictionary, a null-or-empty test,
 * and draining a BlockingCollection.
 */
namespace CALVEZA.Common.Extensions
{
  using System.Collections.Concurrent;
  using System.Collections.Generic;
  using System.Runtime.CompilerServices;
  using static System.Diagnostics.Contracts.Contract;

  public static class CollectionExtensions
  {
    public static IDictionary<string, string> ToDictionary(this System.Collections.Specialized.NameValueCollection collection)
    {
      // A null collection gives null, not an empty dictionary.
      if (collection == null)
        return null;
      var dictionary = new Dictionary<string, string>(collection.Count);
      foreach (string item in collection)
      {
        // A key with several values gets the indexer's comma-joined string, so each key appears
        // once.
        dictionary[item] = collection[item];
      }
      return dictionary;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsNullOrEmpty<T>(this ICollection<T> collection) => collection == null || collection.Count == 0;

    public static void Clear<T>(this BlockingCollection<T> blockingCollection)
    {
      Requires(blockingCollection != null);
      // TryTake does not block, so the loop stops as soon as Count reads zero.
      while (blockingCollection.Count > 0)
      {
        blockingCollection.TryTake(out _);
      }
    }

  }


}
