/*
 * Unit tests for the collection types: the single-value containers that return one shared instance
 * for equal values (plain, weak, concurrent and concurrent weak), the hashing concurrent
 * dictionary, the cache collection, the cache pool and the extended keyed collection. The
 * weak-container tests fill the container from a separate method, force garbage collections and
 * then expect trimming to report the dropped entries. Both concurrent containers go through one
 * barrier-driven race helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CALVEZA.Common.Collections;
using CALVEZA.Common.Collections.ObjectModel;
using CALVEZA.Common.Utilities;
using Xunit;

namespace CALVEZA.Common.Tests
{
    public class SingleValueContainerTests
    {
        [Fact]
        public void EqualValuesShareTheFirstInstanceAndTheKeyCreatorMakesIt()
        {
            // With a null comparer and a key creator that copies the string, the stored instance
            // is the copy, and later equal lookups must return that same copy.
            var container = new SingleValueContainer<string>(null, value => new string(value.ToCharArray()));
            var first = container[new string('a', 3)];
            Assert.Same(first, container[new string('a', 3)]);
            // A null value maps to null rather than throwing.
            Assert.Null(container[null]);
            // Enough values to pass several resizes.
            var values = Enumerable.Range(0, 100).Select(i => container["v" + i]).ToList();
            Assert.All(Enumerable.Range(0, 100), i => Assert.Same(values[i], container["v" + i]));
        }

        [Fact]
        public void AKeyCreatorReturningAnotherKeyThrows()
        {
            // Per the KeyCreator rule, the created instance must stay equal to the value.
            // Appending "x" breaks that, so the lookup is expected to throw.
            var container = new SingleValueContainer<string>(null, value => value + "x");
            Assert.Throws<InvalidOperationException>(() => container["a"]);
        }

        [Fact]
        public void WeakContainerSharesInstancesAndTrimsDeadOnes()
        {
            // Only "rejected" gets an unequal key from the creator. Every other value is copied,
            // so kept differs from the literal "kept" it was looked up with.
            var container = new WeakSingleValueContainer<string>(StringComparer.Ordinal, value => value == "rejected" ? "other" : new string(value.ToCharArray()));
            Assert.Throws<InvalidOperationException>(() => container["rejected"]);
            var kept = container["kept"];
            Assert.Same(kept, container[new string("kept".ToCharArray())]);
            Assert.NotSame("kept", kept);
            // AddGarbage leaves no reference to the fifty dead values in this method's frame, so
            // the collection can reclaim them. kept stays referenced and must survive the trim.
            AddGarbage(container);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.True(container.TrimExcess() > 0);
            Assert.Same(kept, container["kept"]);
        }

        private static void AddGarbage(WeakSingleValueContainer<string> container)
        {
            for (int i = 0; i < 50; i++) { var unused = container["dead" + i]; }
        }

        [Fact]
        public void ConcurrentContainerSharesInstances()
        {
            var container = new ConcurrentSingleValueContainer<string>(null);
            var first = container[new string('b', 2)];
            Assert.Same(first, container[new string('b', 2)]);
            Assert.Null(container[null]);
            AssertRacingLookupsShareOneInstance(container);
        }

        /// <summary>
        /// In each round both threads meet at the barrier and then look up separately built but
        /// equal strings. Assert.Same holds only if the container lets exactly one instance win the
        /// race. The racer reads the shared loop variable round before Join, so round cannot change
        /// under it.
        /// </summary>
        internal static void AssertRacingLookupsShareOneInstance(ISingleValueContainer<string> container)
        {
            var results = new string[2];
            using (var barrier = new Barrier(2))
            {
                for (int round = 0; round < 2000; round++)
                {
                    var racer = new Thread(() => { barrier.SignalAndWait(); results[1] = container[new string(("race" + round).ToCharArray())]; });
                    racer.Start();
                    barrier.SignalAndWait();
                    results[0] = container[new string(("race" + round).ToCharArray())];
                    racer.Join();
                    Assert.Same(results[0], results[1]);
                }
            }
        }
    }

    public class ConcurrentWeakSingleValueContainerTests
    {
        [Fact]
        public void SharesInstancesUntilTheyAreCollected()
        {
            var container = new ConcurrentWeakSingleValueContainer<string>(StringComparer.Ordinal);
            var first = container[new string('w', 2)];
            Assert.Same(first, container[new string('w', 2)]);
            Assert.Null(container[null]);

            // Ten unreferenced values, two collections with finalizers run in between, and Trim
            // must report all ten as dropped.
            AddGarbage(container);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Assert.Equal(10, container.Trim());
            // Once the old "dead0" is gone and no key creator is given, the passed instance itself
            // becomes the stored one.
            var adopted = new string("dead0".ToCharArray());
            Assert.Same(adopted, container[adopted]);

            // GC.KeepAlive below keeps first alive. So the new instance returned after Clear comes
            // from Clear and not from a collection.
            container.Clear();
            var fresh = new string('w', 2);
            Assert.Same(fresh, container[fresh]);
            GC.KeepAlive(first);
            SingleValueContainerTests.AssertRacingLookupsShareOneInstance(container);
        }

        private static void AddGarbage(ConcurrentWeakSingleValueContainer<string> container)
        {
            for (int i = 0; i < 10; i++) { var unused = container[new string(("dead" + i).ToCharArray())]; }
        }
    }

    public class HashingConcurrentDictionaryTests
    {
        [Fact]
        public void KeysAreStoredHashed()
        {
            // The keys view must show hashed forms instead of the keys given. Indexing and
            // ContainsKey still accept the plain key, and a null key throws.
            var dictionary = new HashingConcurrentDictionary<int>(1, 4, StringComparer.Ordinal);
            dictionary["secret"] = 1;
            Assert.True(dictionary.TryAdd("other", 2));
            Assert.True(dictionary.ContainsKey("secret"));
            Assert.Equal(1, dictionary["secret"]);
            Assert.Contains("2bb80d537b1da3e38bd30361aa855686bde0eacd7162fef6a25fe97bf527a25b", ((IDictionary<string, int>)dictionary).Keys);
            Assert.Throws<ArgumentNullException>(() => dictionary[null] = 3);
        }
    }

    public class CacheCollectionTests
    {
        [Fact]
        public void MissingKeyGivesDefaultAndSetOverwrites()
        {
            // A missing key reads as default, null here, instead of throwing, and writing an
            // existing key overwrites it.
            var cache = new CacheCollection<string>(2);
            Assert.Null(cache["a"]);
            cache["a"] = "1";
            cache["a"] = "2";
            Assert.Equal("2", cache["a"]);
            cache.Clear();
            Assert.Null(cache["a"]);
        }
    }

    public class CachePoolTests
    {
        private class Resource : IDisposable
        {
            public bool Disposed;
            public int Resets;
            public void Dispose() => Disposed = true;
        }

        private class Pool : CachePool<Resource>
        {
            public int Created;
            public bool Fail;
            public Pool(int count) : base(count) { }
            protected override Resource Create() { if (Fail) throw new InvalidOperationException(); Created++; return new Resource(); }
            protected override void Reset(Resource obj) => obj.Resets++;
        }

        [Fact]
        public void ReleasedObjectsAreReusedAndDisposedWithThePool()
        {
            // Two slots. Fail makes Create throw, so the first two acquisitions fail.
            var pool = new Pool(2) { Fail = true };
            // A failed Create gives its slot back, or the acquisitions below would wait for ever.
            Assert.Throws<InvalidOperationException>(() => pool.TryAcquire(out _));
            Assert.Throws<InvalidOperationException>(() => pool.TryAcquire(out _));
            pool.Fail = false;
            Assert.True(pool.TryAcquire(out var a));
            Assert.True(pool.TryAcquire(out var b));
            pool.Release(a);
            pool.Release(a); // a second release frees no slot
            // The freed slot hands back a itself. Created stays at 2, so reuse makes no third
            // object.
            Assert.True(pool.TryAcquire(out var c));
            Assert.Same(a, c);
            Assert.Equal(2, pool.Created);
            // b is still acquired, yet ResetAll resets it.
            pool.ResetAll();
            Assert.Equal(1, b.Resets);
            // Dispose disposes the pooled objects, and afterwards TryAcquire fails instead of
            // creating.
            pool.Dispose();
            Assert.True(b.Disposed && c.Disposed);
            Assert.False(pool.TryAcquire(out _));
        }
    }

    public class ExtendedKeyedCollectionTests
    {
        private class Items : ExtendedKeyedCollection<int, string>
        {
            /// <summary>
            /// Keys are item lengths, so "a" is key 1 and "bb" key 2.
            /// </summary>
            protected override int GetKeyForItem(string item) => item.Length;
        }

        [Fact]
        public void FindGivesDefaultForAMissingKey()
        {
            var items = new Items();
            items.Add(new[] { "a", "bb" });
            Assert.Equal("bb", items.Find(2));
            // Find returns null for a missing key, where the KeyedCollection indexer would throw
            // KeyNotFoundException.
            Assert.Null(items.Find(3));
            Assert.Throws<ArgumentNullException>(() => items.Add((IEnumerable<string>)null));
        }
    }
}
