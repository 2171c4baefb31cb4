/*
 * Interns reference values across threads: the indexer returns the stored instance equal to the
 * given value. If none is stored, it stores the given value itself, so equal values collapse to
 * one shared object, held strongly until Clear.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using CALVEZA.Common.Utilities;

namespace CALVEZA.Common.Collections
{
    public class ConcurrentSingleValueContainer<T> : ISingleValueContainer<T> where T : class
    {
        private readonly ConcurrentDictionary<T, T> _dictionary;

        public ConcurrentSingleValueContainer(IEqualityComparer<T> comparer)
        {
            _dictionary = new ConcurrentDictionary<T, T>(comparer ?? EqualityComparer<T>.Default);
        }

        ~ConcurrentSingleValueContainer()
        {
            Clear();
        }

        public T this[T value]
        {
            get
            {
                // A null value is never stored and comes straight back as null.
                if (value == null) return null;

                T realvalue;

                // A plain read first, so values already stored skip the add path; GetOrAdd then
                // returns whichever equal instance won a race.
                if (_dictionary.TryGetValue(value, out realvalue)) return realvalue;

                // value not found, so add it, unless an equal value raced in first
                return _dictionary.GetOrAdd(value, value);
            }
        }

        public void Clear()
        {
            _dictionary.Clear();
        }
    }
}
