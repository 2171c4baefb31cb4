/*
 * Interns values for a single thread, as SingleValueContainer does, except that each slot holds a
 * weak GCHandle, so the garbage collector can reclaim values no caller references. A look-up
 * unlinks dead entries found on its chain and pushes their slots onto a free list threaded through
 * IndexNext. Inserts reuse that list before appending. TrimExcess compacts the live entries into
 * fresh arrays. Clear and the finalizer free the handles, because the runtime does not release
 * GCHandles by itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Hashing;
using CALVEZA.Common.Utilities;

namespace CALVEZA.Common.Collections
{
    public class WeakSingleValueContainer<T> : ISingleValueContainer<T> where T : class
    {
        private readonly IEqualityComparer<T> _comparer;
        private readonly KeyCreator<T> _keyCreator;
        private int[] _buckets;
        /// <summary>
        /// The head slot index of the free list, or -1 when it is empty. It is valid only once
        /// Initialize has run.
        /// </summary>
        private int _indexFirstFree;
        private WeakSlot[] _slots;
        /// <summary>
        /// The high-water mark. A slot below it may be live, dead but still chained, or on the free
        /// list.
        /// </summary>
        private int _usedSlotsCount;

        public WeakSingleValueContainer(IEqualityComparer<T> comparer, KeyCreator<T> keyCreator = null)
        {
            _comparer = comparer ?? EqualityComparer<T>.Default;
            _keyCreator = keyCreator;
        }

        ~WeakSingleValueContainer()
        {
            Clear();
        }

        /// <summary>
        ///     Get the shared instance for the given value, or adopt the given instance.
        /// </summary>
        public T this[T value]
        {
            get
            {
                if (value == null)
                {
                    return null;
                }

                if (_buckets == null) Initialize();

                // The mask keeps the stored hash non-negative so it matches what
                // PrimeSizes.GetBucketIndex and Resize expect.
                int hashCode = _comparer.GetHashCode(value) & int.MaxValue;
                int bucket = PrimeSizes.GetBucketIndex(hashCode, _buckets.Length);
                // Holds the last live entry kept in the chain, so a dead entry after it can be
                // unlinked.
                int indexPrev = -1;
                int index = _buckets[bucket] - 1;

                while (index >= 0)
                {
                    // slot is a copy. After the dead-entry branch overwrites the array's IndexNext
                    // with the free-list link, slot.IndexNext still holds the old chain successor
                    // used for unlinking and for the next step.
                    var slot = _slots[index];

                    // Reading Target once into a local keeps the object reachable while it is
                    // compared and returned.
                    object target = slot.ValueHandle.Target;
                    if (target != null)
                    {
                        if (slot.HashCode == hashCode && _comparer.Equals((T) target, value))
                        {
                            // found an instance with equal value
                            return (T) target;
                        }

                        // Only live entries become the predecessor, because dead ones are removed
                        // from the chain.
                        indexPrev = index;
                    }
                    else
                    {
                        // found a not alive entry, recycle it
                        _slots[index].ValueHandle.Free();
                        _slots[index].IndexNext = _indexFirstFree; // push onto the free list
                        _indexFirstFree = index;

                        // unlink it from the previous element of the linked list
                        if (indexPrev >= 0)
                        {
                            _slots[indexPrev].IndexNext = slot.IndexNext;
                        }
                        else
                        {
                            // update the first pointer, which points to the first element of the linked list
                            _buckets[bucket] = slot.IndexNext + 1;
                        }
                    }

                    index = slot.IndexNext;
                }

                // insert
                T item;

                if (_keyCreator != null)
                {
                    item = _keyCreator(value);

                    // sanity check
                    if ((_comparer.GetHashCode(item) & int.MaxValue) != hashCode || !_comparer.Equals(item, value))
                    {
                        throw new InvalidOperationException("keyCreator must not return a different key from the given value.");
                    }
                }
                else
                {
                    item = value;
                }

                // not found in the bucket and there are free slots
                if (_indexFirstFree >= 0)
                {
                    // pop an entry from the free list
                    index = _indexFirstFree;
                    _indexFirstFree = _slots[_indexFirstFree].IndexNext;
                }
                else
                {
                    // we need to resize the slots because entries are not be recycled
                    if (_usedSlotsCount >= _slots.Length)
                    {
                        Resize();
                        bucket = PrimeSizes.GetBucketIndex(hashCode, _buckets.Length);
                    }

                    index = _usedSlotsCount;
                    _usedSlotsCount++;
                }

                _slots[index].HashCode = hashCode;
                // The handle is weak, so the container alone does not keep item alive; it stays
                // shared only while something else references it.
                _slots[index].ValueHandle = GCHandle.Alloc(item, GCHandleType.Weak);
                _slots[index].IndexNext = _buckets[bucket] - 1;

                _buckets[bucket] = index + 1;

                return item;
            }
        }

        /// <summary>
        ///     Removes all instances.
        /// </summary>
        public void Clear()
        {
            // Handles freed when their slot was recycled are no longer allocated, so the
            // IsAllocated check skips them. A never-initialized container has a count of 0, and
            // the loop does not run.
            for (int i = 0; i < _usedSlotsCount; i++)
            {
                if (_slots[i].ValueHandle.IsAllocated)
                    _slots[i].ValueHandle.Free();
            }

            _buckets = null;
            _slots = null;
            _usedSlotsCount = 0;
            _indexFirstFree = -1;
        }

        /// <summary>
        ///     Finds and releases dead references, resizes the storage to the number of live entries
        /// </summary>
        /// <returns>The number of dead references.</returns>
        public int TrimExcess()
        {
            // A container that was never used or was just cleared reports no dead entries.
            if (_buckets == null) return 0;

            int totalEntries = 0;
            int aliveEntries = 0;

            // Walks only the chains, so free-list slots are not counted. Dead chained entries have
            // their handles freed here.
            for (int b = 0; b < _buckets.Length; b++)
            {
                int i = _buckets[b] - 1;
                while (i >= 0)
                {
                    totalEntries++;

                    if (_slots[i].ValueHandle.Target != null)
                    {
                        aliveEntries++;
                    }
                    else if (_slots[i].ValueHandle.IsAllocated)
                    {
                        _slots[i].ValueHandle.Free();
                    }

                    i = _slots[i].IndexNext;
                }
            }

            // With nothing alive, storage is dropped and the next look-up reinitializes.
            if (aliveEntries == 0)
            {
                _buckets = null;
                _slots = null;
                _indexFirstFree = -1;
                _usedSlotsCount = 0;

                return totalEntries - aliveEntries;
            }

            // Sized to the next prime above the live count, e.g. 5 live entries give 7.
            int newSize = PrimeSizes.GetNextSize(aliveEntries);

            WeakSlot[] newSlots = new WeakSlot[newSize];
            int[] newBuckets = new int[newSize];

            int usedSlotsCount = 0;

            // Scans the slot array rather than the chains. IsAllocated is tested first because
            // reading Target on a freed handle throws. Live entries are packed into indices 0 to
            // n-1 and rechained, and the free list starts empty.
            for (int i = 0; i < _usedSlotsCount; i++)
            {
                if (_slots[i].ValueHandle.IsAllocated && _slots[i].ValueHandle.Target != null)
                {
                    newSlots[usedSlotsCount] = _slots[i];
                    int bucket = PrimeSizes.GetBucketIndex(newSlots[usedSlotsCount].HashCode, newSize);
                    newSlots[usedSlotsCount].IndexNext = newBuckets[bucket] - 1;
                    newBuckets[bucket] = usedSlotsCount + 1;
                    usedSlotsCount++;
                }
            }

            _usedSlotsCount = usedSlotsCount;
            _buckets = newBuckets;
            _slots = newSlots;
            _indexFirstFree = -1;

            // Returns the number of dead entries found on the chains.
            return totalEntries - aliveEntries;
        }

        /// <summary>
        /// Counts the free-list length and the live and dead chained entries without reporting
        /// them; calls are compiled out unless DEBUG is defined.
        /// </summary>
        [Conditional("DEBUG")]
        internal void CollectStatistics()
        {
            if (_buckets == null) return;

            int counter = 0;
            int index = _indexFirstFree;

            while (index >= 0)
            {
                counter++;
                index = _slots[index].IndexNext;
            }

            if (_buckets == null) return;

            HashSet<T> set = new HashSet<T>();
            int total = 0;
            int free = 0;

            for (int i = 0; i < _buckets.Length; i++)
            {
                index = _buckets[i] - 1;
                while (index >= 0)
                {
                    if (_slots[index].ValueHandle.Target != null)
                        total++;
                    else
                        free++;
                    index = _slots[index].IndexNext;
                }
            }
        }

        /// <summary>
        /// Called only when the free list is empty, so every slot below _usedSlotsCount is on a
        /// chain and can be rechained in index order.
        /// </summary>
        private void Resize()
        {
            int newSize = PrimeSizes.GetNextSize(_buckets.Length);

            WeakSlot[] newSlots = new WeakSlot[newSize];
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
            int size = PrimeSizes.GetNextSize(0);

            _buckets = new int[size];
            _slots = new WeakSlot[size];
            _usedSlotsCount = 0;
            // The free list starts empty.
            _indexFirstFree = -1;
        }

        /// <summary>
        /// HashCode is kept so entries can be rechained without the value, which may already have
        /// been collected.
        /// </summary>
        private struct WeakSlot
        {
            internal int HashCode;
            internal int IndexNext;
            internal GCHandle ValueHandle;
        }
    }
}
