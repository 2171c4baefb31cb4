/*
 * Interns values for a single thread, using a chained hash table kept in two arrays. _buckets
 * holds the 1-based head index of each chain. The _slots entries hold the hash, the next index and
 * the value. Slots are appended in order and never removed. Storage is created on the first
 * look-up and grows to the next prime size in PrimeSizes when it is full. An optional KeyCreator
 * substitutes the instance that gets stored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Hashing;
using CALVEZA.Common.Utilities;

namespace CALVEZA.Common.Collections
{
    public class SingleValueContainer<T> : ISingleValueContainer<T> where T : class
    {
        private readonly IEqualityComparer<T> _comparer;
        private readonly KeyCreator<T> _keyCreator;
        /// <summary>
        /// Entries are index plus one, so the default 0 marks an empty bucket.
        /// </summary>
        private int[] _buckets;
        private Slot[] _slots;
        /// <summary>
        /// Slots 0 to _usedSlotsCount-1 are all in use, because nothing is removed.
        /// </summary>
        private int _usedSlotsCount;

        public SingleValueContainer(IEqualityComparer<T> comparer, KeyCreator<T> keyCreator = null)
        {
            _comparer = comparer ?? EqualityComparer<T>.Default;
            _keyCreator = keyCreator;
        }

        public T this[T value]
        {
            get
            {
                int h;
                int bucket;
                int index;
                T item;

                if (value == null)
                {
                    return null;
                }

                if (_buckets == null) Initialize();

                // Clearing the sign bit keeps stored hashes non-negative, e.g. -5 becomes
                // 2147483643.
                h = _comparer.GetHashCode(value) & int.MaxValue;
                bucket = PrimeSizes.GetBucketIndex(h, _buckets.Length);
                // An empty bucket yields -1 here, so the chain walk is skipped.
                index = _buckets[bucket] - 1;

                while (index >= 0)
                {
                    Slot entry = _slots[index];

                    if (_slots[index].HashCode == h && _comparer.Equals(_slots[index].Value, value))
                    {
                        return _slots[index].Value;
                    }
                    index = entry.IndexNext;
                }

                // When the table is full, it grows before a slot is taken, and the bucket is
                // recomputed because the modulus changed. For example, with 3 of 3 slots used, the
                // table grows to 7.
                if (_usedSlotsCount >= _slots.Length)
                {
                    Resize();

                    bucket = PrimeSizes.GetBucketIndex(h, _buckets.Length);
                }

                index = _usedSlotsCount;
                _usedSlotsCount++;

                // The stored instance may differ from value but must hash and compare equal to it;
                // otherwise it would sit in a chain where equal look-ups cannot find it.
                if (_keyCreator != null)
                {
                    item = _keyCreator(value);

                    if ((_comparer.GetHashCode(item) & int.MaxValue) != h || !_comparer.Equals(item, value))
                    {
                        throw new InvalidOperationException("keyCreator must not return a different key from the given value.");
                    }
                }
                else
                {
                    item = value;
                }

                _slots[index].HashCode = h;
                _slots[index].Value = item;
                // The new entry is pushed onto the head of its chain.
                _slots[index].IndexNext = _buckets[bucket] - 1;

                _buckets[bucket] = index + 1;

                return item;
            }
        }

        public void Clear()
        {
            _buckets = null;
            _slots = null;
            _usedSlotsCount = 0;
        }

        /// <summary>
        /// Walks every chain and counts entries, with no result returned; calls are compiled out
        /// unless DEBUG is defined.
        /// </summary>
        [Conditional("DEBUG")]
        internal void CountChainedEntries()
        {
            HashSet<T> set = new HashSet<T>();
            int counter = 0;

            for (int i = 0; i < _buckets.Length; i++)
            {
                int index = _buckets[i] - 1;
                while (index >= 0)
                {
                    counter++;
                    index = _slots[index].IndexNext;
                }
            }
        }

        /// <summary>
        /// Buckets and slots always have equal length, so this moves to the next prime. Every used
        /// slot is then rechained in index order, overwriting the old IndexNext links.
        /// </summary>
        private void Resize()
        {
            int newSize = PrimeSizes.GetNextSize(_buckets.Length);

            Slot[] newSlots = new Slot[newSize];
            _slots.CopyTo(newSlots, 0);

            int[] newBuckets = new int[newSize];

            for (int i = 0; i < _usedSlotsCount; i++)
            {
                int bucket = PrimeSizes.GetBucketIndex(newSlots[i].HashCode, newSize);
                newSlots[i].IndexNext = newBuckets[bucket] - 1;
                newBuckets[bucket] = i + 1;
            }

            _slots = newSlots;
            _buckets = newBuckets;
        }

        private void Initialize()
        {
            // Gives the first table size, 3.
            int size = PrimeSizes.GetNextSize(0);

            _buckets = new int[size];
            _slots = new Slot[size];
            _usedSlotsCount = 0;
        }

        private struct Slot
        {
            internal int HashCode;
            internal int IndexNext;
            internal T Value;
        }
    }
}
