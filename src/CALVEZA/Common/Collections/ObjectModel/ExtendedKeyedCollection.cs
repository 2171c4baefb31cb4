/*
 * Extends KeyedCollection with a look-up that yields default instead of throwing for an absent
 * key, and with a bulk add.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CALVEZA.Common.Collections.ObjectModel
{
    public abstract class ExtendedKeyedCollection<TKey, TItem> : KeyedCollection<TKey, TItem>
    {
        public TItem Find(TKey key)
        {
            // An absent key gives default(TItem), which is null for reference items.
            return Contains(key) ? this[key] : default(TItem);
        }

        public void Add(IEnumerable<TItem> items)
        {
            if (items == null) throw new ArgumentNullException("items");

            // Items are added one at a time, so a duplicate key throws partway and leaves the
            // earlier items in the collection.
            foreach (var item in items) Add(item);
        }
    }
}
