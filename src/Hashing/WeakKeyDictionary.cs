/*
 * Maps keys by comparer equality while holding them only weakly. Each key is found through a hash
 * bucket of weak references, and its value hangs off whichever equal instance was stored first, in
 * a ConditionalWeakTable that matches by reference. FindKey turns the caller's key into that
 * stored instance, so the reference-based table can be used with comparer equality. Each internal
 * member takes the same lock. ReleaseDeadWeakRefs must be called to drop bucket entries whose keys
 * were collected.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Hashing
{
    /// <summary>
    /// A thread-safe dictionary whose keys are compared with the given comparer and held weakly.
    /// Each value lives only as long as its key, as in a <see cref="ConditionalWeakTable{TKey, TValue}"/>,
    /// so a value that refers to its key does not keep it alive.
    /// </summary>
    internal sealed class WeakKeyDictionary<TKey, TValue> where TKey : class
    {
        private readonly object _lock = new object();
        private readonly IEqualityComparer<TKey> _comparer;
        /// <summary>
        /// Keyed by the comparer's hash code. A list is needed because unequal keys can share a
        /// hash.
        /// </summary>
        private readonly Dictionary<int, List<WeakReference<TKey>>> _buckets = new Dictionary<int, List<WeakReference<TKey>>>();
        /// <summary>
        /// Not readonly because Clear swaps in a new table. Its entries die with their key
        /// instances, so values need no trimming of their own.
        /// </summary>
        private ConditionalWeakTable<TKey, StrongBox<TValue>> _values = new ConditionalWeakTable<TKey, StrongBox<TValue>>();

        internal WeakKeyDictionary(IEqualityComparer<TKey> comparer)
        {
            _comparer = comparer;
        }

        internal TValue this[TKey key]
        {
            set
            {
                lock (_lock)
                {
                    // An equal live key may be a different instance from the one passed in. The
                    // value must then go on the stored instance, since the table matches by
                    // reference.
                    TKey stored = FindKey(key, out List<WeakReference<TKey>> bucket);
                    if (stored != null)
                    {
                        // ConditionalWeakTable.Add throws on an existing key, so replacing a value
                        // is a Remove followed by an Add.
                        _values.Remove(stored);
                        _values.Add(stored, new StrongBox<TValue>(value));
                        return;
                    }
                    if (bucket == null)
                    {
                        // A null bucket means no list exists for this hash yet, not even one
                        // holding only dead references.
                        _buckets[_comparer.GetHashCode(key)] = bucket = new List<WeakReference<TKey>>();
                    }
                    bucket.Add(new WeakReference<TKey>(key));
                    // The caller's instance becomes the stored one, so later lookups with equal
                    // keys resolve to it.
                    _values.Add(key, new StrongBox<TValue>(value));
                }
            }
        }

        internal bool TryGetValue(TKey key, out TValue value)
        {
            lock (_lock)
            {
                TKey stored = FindKey(key, out _);
                if (stored != null && _values.TryGetValue(stored, out StrongBox<TValue> box))
                {
                    value = box.Value;
                    return true;
                }
                value = default(TValue);
                return false;
            }
        }

        internal void Clear()
        {
            lock (_lock)
            {
                _buckets.Clear();
                // A fresh table drops every value at once, while the old keys may still be alive
                // elsewhere.
                _values = new ConditionalWeakTable<TKey, StrongBox<TValue>>();
            }
        }

        /// <summary>
        /// Drops the entries whose key was collected.
        /// </summary>
        /// <returns>The number of entries dropped.</returns>
        internal int ReleaseDeadWeakRefs()
        {
            lock (_lock)
            {
                int released = 0;
                var emptyBuckets = new List<int>();
                foreach (KeyValuePair<int, List<WeakReference<TKey>>> bucket in _buckets)
                {
                    // Counts only bucket entries. Their values were already released with the keys
                    // by the weak table.
                    released += bucket.Value.RemoveAll(reference => !reference.TryGetTarget(out _));
                    if (bucket.Value.Count == 0) emptyBuckets.Add(bucket.Key);
                }
                // Empty buckets are removed after the loop because changing _buckets while
                // enumerating it throws.
                emptyBuckets.ForEach(hashCode => _buckets.Remove(hashCode));
                return released;
            }
        }

        /// <summary>
        /// Returns the live stored instance equal to key, or null. Dead references in the bucket
        /// are skipped, not removed. The bucket is null when no list exists for the hash.
        /// </summary>
        private TKey FindKey(TKey key, out List<WeakReference<TKey>> bucket)
        {
            if (_buckets.TryGetValue(_comparer.GetHashCode(key), out bucket))
            {
                foreach (WeakReference<TKey> reference in bucket)
                {
                    if (reference.TryGetTarget(out TKey stored) && _comparer.Equals(stored, key)) return stored;
                }
            }
            return null;
        }
    }
}
