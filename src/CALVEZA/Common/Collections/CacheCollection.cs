using System;
using System.Collections.Generic;

namespace CALVEZA.Common.Collections
{
    /// <summary>
    /// Represents a cache collection that can be used to store and cache values by string key.
    /// </summary>
    public class CacheCollection<T>
    {
        private readonly Dictionary<string, T> _internalCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheCollection{T}"/> class.
        /// </summary>
        /// <param name="size">Initial cache collection size.</param>
        public CacheCollection(int size)
        {
            // Keys are compared with invariant-culture rules, whatever the current culture. A null
            // key throws.
            _internalCollection = new Dictionary<string, T>(size, StringComparer.InvariantCulture);
        }

        /// <summary>
        /// Gets or sets the object with the specified key.
        /// </summary>
        public T this[string key]
        {
            get
            {
                // A missing key returns default(T) instead of throwing, so a stored default looks
                // the same as a miss.
                return _internalCollection.TryGetValue(key, out var value) ? value : default;
            }

            // Setting an existing key overwrites it.
            set => _internalCollection[key] = value;
        }

        /// <summary>
        /// Removes all objects from the cache collection.
        /// </summary>
        public void Clear()
        {
            _internalCollection.Clear();
        }
    }
}
