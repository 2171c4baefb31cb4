/*
 * Supplies the prime table sizes shared by the hashing containers and maps hash codes to buckets.
 * After the first steps, each size grows by a factor near 1.75, ending at int.MaxValue.
 */
using System;

namespace Hashing
{
    internal static class PrimeSizes
    {
        private static readonly int[] _primes = new[]
        {
            3, 7, 13, 23, 41, 73, 131, 233, 409, 719, 1259, 2207, 3863,
            6761, 11833, 20717, 36263, 63463, 111091, 194413, 340237, 595451,
            1042043, 1823579, 3191281, 5584751, 9773329, 17103337, 29930851,
            52379039, 91663321, 160410823, 280718953, 491258171, 859701809, 1504478191,
            int.MaxValue
        };

        internal static int GetBucketIndex(int hashCode, int bucketsLength)
        {
            // The cast to uint keeps the remainder non-negative for any hash, e.g. -1 with 7
            // buckets gives 4294967295 % 7 = 3.
            return (int)((uint)hashCode % bucketsLength);
        }

        internal static int GetNextSize(int capacity)
        {
            for (int i = 0; i < _primes.Length; i++)
            {
                // The first prime strictly above capacity wins, so 0 gives 3 and 7 gives 13.
                if (_primes[i] > capacity)
                {
                    return _primes[i];
                }
            }

            // Reached only when capacity is int.MaxValue, because no table entry exceeds it.
            throw new ArgumentOutOfRangeException("capacity", "1alm6ik");
        }
    }
}
