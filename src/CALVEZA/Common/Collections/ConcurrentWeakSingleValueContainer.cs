/*
 * Interns values like the concurrent container but stores them in a WeakKeyDictionary, with
 * look-up and insert serialized by a lock on that dictionary. Trim passes through the count
 * returned by ReleaseDeadWeakRefs.
 */
using System.Collections.Generic;
using Hashing;
using CALVEZA.Common.Utilities;

namespace CALVEZA.Common.Collections
{
    public class ConcurrentWeakSingleValueContainer<T> : ISingleValueContainer<T> where T : class
    {
        private readonly WeakKeyDictionary<T, T> _dictionary;

        public ConcurrentWeakSingleValueContainer(IEqualityComparer<T> comparer)
        {
            _dictionary = new WeakKeyDictionary<T, T>(comparer ?? EqualityComparer<T>.Default);
        }

        ~ConcurrentWeakSingleValueContainer()
        {
            Clear();
        }

        public T this[T value]
        {
            get
            {
                // Null is returned without locking or storing anything.
                if (value == null) return null;

                T realvalue;

                // One lock around the look-up and the store, so racing equal values share one instance.
                lock (_dictionary)
                {
                    if (_dictionary.TryGetValue(value, out realvalue)) return realvalue;

                    _dictionary[value] = value;
                }

                // Reached only after the store, so the caller's own instance becomes the shared
                // one for later equal values.
                return value;
            }
        }

        public void Clear()
        {
            _dictionary.Clear();
        }

        public int Trim()
        {
            return _dictionary.ReleaseDeadWeakRefs();
        }
    }
}
