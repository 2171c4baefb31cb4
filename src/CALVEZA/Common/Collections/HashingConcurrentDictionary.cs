/*
 * Provides a string-keyed ConcurrentDictionary whose key-taking members store and look up the
 * Sha256Encoder.Hashify form of the key rather than the key itself. Each member runs Hash on the
 * key, then calls the matching base member. The comparer given to the constructor therefore
 * compares hashed strings. Because the members are hidden with new rather than overridden, only
 * calls made through this type hash the key; a reference typed as ConcurrentDictionary or
 * IDictionary reaches the base members with the raw key.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using CALVEZA.Common.Text.Encoding;

namespace CALVEZA.Common.Collections
{
    [Serializable]
    public class HashingConcurrentDictionary<TValue> : ConcurrentDictionary<String, TValue>
    {
        public HashingConcurrentDictionary(int concurrencyLevel, int capacity, StringComparer comparer)
        : base(concurrencyLevel, capacity, comparer)
        { }

        private static String Hash(String text)
        {
            return Sha256Encoder.Hashify(text);
        }

        public TValue this[String key]
        {
            // The base indexer throws KeyNotFoundException when the hashed key is absent.
            get { return base[Hash(key)]; }

            set
            {
                // Only the setter and ContainsKey reject a null key up front, with an empty
                // parameter name.
                if (key == null) throw new ArgumentNullException("");

                base[Hash(key)] = value;
            }
        }

        /// <summary>
        /// Inside this class, Keys resolves to this member and throws, so the hashed keys are not
        /// listed through it.
        /// </summary>
        private new ICollection<String> Keys => throw new NotSupportedException();

        public new bool TryAdd(String key, TValue value)
        {
            return base.TryAdd(Hash(key), value);
        }

        public new bool ContainsKey(String key)
        {
            if (key == null) throw new ArgumentNullException("");

            return base.ContainsKey(Hash(key));
        }

        public new bool TryRemove(String key, out TValue value)
        {
            return base.TryRemove(Hash(key), out value);
        }

        public new bool TryGetValue(String key, out TValue value)
        {
            return base.TryGetValue(Hash(key), out value);
        }

        public new bool TryUpdate(String key, TValue newValue, TValue comparisonValue)
        {
            return base.TryUpdate(Hash(key), newValue, comparisonValue);
        }

        public new TValue GetOrAdd(String key, Func<String, TValue> valueFactory)
        {
            // The base passes the hashed key, not the caller's text, to valueFactory.
            return base.GetOrAdd(Hash(key), valueFactory);
        }

        public new TValue GetOrAdd(String key, TValue value)
        {
            return base.GetOrAdd(Hash(key), value);
        }

        public new TValue AddOrUpdate(String key, Func<String, TValue> addValueFactory, Func<String, TValue, TValue> updateValueFactory)
        {
            // Both factories receive the hashed key.
            return base.AddOrUpdate(Hash(key), addValueFactory, updateValueFactory);
        }

        public new TValue AddOrUpdate(String key, TValue addValue, Func<String, TValue, TValue> updateValueFactory)
        {
            // updateValueFactory also receives the hashed key.
            return base.AddOrUpdate(Hash(key), addValue, updateValueFactory);
        }
    }
}
