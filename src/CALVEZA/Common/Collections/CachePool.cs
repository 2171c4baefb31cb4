using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace CALVEZA.Common.Collections
{
    /// <summary>
    /// Represents a dynamically resizeable collection for a given object type.
    /// </summary>
    /// <typeparam name="T">The type of object that the cache pool will use to store.</typeparam>
    public abstract class CachePool<T> : IDisposable where T : class
    {
        private Semaphore _semaphore;
        private bool _isDisposed;
        private readonly object _listLock;
        private readonly Stack<T> _availableObjects;
        private readonly List<T> _activeObjects;

        /// <summary>
        /// Initializes a new instance of the <see cref="CachePool{T}"/> class.
        /// </summary>
        /// <param name="count">The initial size of the resource pool.</param>
        protected CachePool(int count)
        {
            // Initial and maximum counts are equal, so at most count objects are out at once.
            // Count must be at least 1.
            _semaphore = new Semaphore(count, count);
            _listLock = new object();
            _availableObjects = new Stack<T>(count);
            _activeObjects = new List<T>(count);
        }

        /// <summary>
        /// Returns a new object of type <typeparamref name="T"/>.
        /// </summary>
        protected abstract T Create();

        /// <summary>
        /// Resets the values of the object.
        /// </summary>
        protected abstract void Reset(T obj);

        /// <summary>
        /// Gets the current available number of resources.
        /// </summary>
        /// <returns>The number of available resources.</returns>
        public int AvailableResourceCount => _availableObjects.Count;

        /// <summary>
        /// Gets the current active number of resources.
        /// </summary>
        /// <returns>The number of active resources.</returns>
        public int ActiveResourceCount => _activeObjects.Count;

        /// <summary>
        /// Closes the object.
        /// </summary>
        /// <param name="obj">The object that will be closed.</param>
        public virtual void Close(T obj)
        {
        }

        /// <summary>
        /// Try to acquire an object.
        /// </summary>
        /// <param name="item">The object that was acquired.</param>
        /// <returns>'true' if an object was successfully acquired; otherwise 'false'.</returns>
        public bool TryAcquire(out T item)
        {
            // After disposal the semaphore is null, so this fails at once instead of waiting.
            if (_semaphore == null)
            {
                item = null;
                return false;
            }

            // This waits with no timeout, and outside the list lock, so Release can still take the
            // lock and free a slot.
            _semaphore.WaitOne();

            lock (_listLock)
            {
                // Objects are created only when none are idle. With count 3, Create runs at most 3
                // times. A Create that throws gives its slot back.
                T objectToAdd;
                try
                {
                    objectToAdd = _availableObjects.Count == 0 ? Create() : _availableObjects.Pop();
                }
                catch
                {
                    _semaphore?.Release();
                    throw;
                }

                _activeObjects.Add(objectToAdd);
                item = objectToAdd;

                return true;
            }
        }

        /// <summary>
        /// Releases an object and disposes it if necessary.
        /// </summary>
        /// <param name="releaseObject">The object that will be released.</param>
        public void Release(T releaseObject)
        {
            if (releaseObject == null) return;

            lock (_listLock)
            {
                // An object this pool did not hand out, or one released twice, is ignored and
                // frees no slot. This keeps the semaphore in step with the active list.
                if (!_activeObjects.Remove(releaseObject)) return;

                // Close runs before the object becomes idle again. Reset is not called here.
                Close(releaseObject);

                _availableObjects.Push(releaseObject);
                _semaphore?.Release();
            }
        }

        /// <summary>
        /// Resets all available or active objects in the pool.
        /// </summary>
        public void ResetAll()
        {
            lock (_listLock)
            {
                // Union drops duplicates, so each object is reset once, including objects
                // currently in use.
                foreach (var entry in _availableObjects.Union(_activeObjects))
                {
                    Reset(entry);
                }
            }
        }

        private bool _isDisposing;
        private static readonly object _disposeLock = new object();

        /// <summary>
        /// Call <see cref="Close"/> and free this object for memory reservation.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Override this to add your own cleanup code of your own pool.
        /// </summary>
        /// <param name="disposing">'true' if the method called by the 'Dispose' method; otherwise 'false'.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Quick check without the lock. It is repeated under the lock below. The static lock
            // is shared by all pools of the same T.
            if (_isDisposed || _isDisposing) return;

            lock (_disposeLock)
            {
                if (_isDisposing || _isDisposed) return;

                _isDisposing = true;

                try
                {
                    // When disposing is false, only the finally block runs: nothing is released or
                    // disposed.
                    if (!disposing) return;

                    // A copy is needed because Release removes items from the list. Released
                    // objects join the idle stack and are disposed below.
                    foreach (var resource in _activeObjects.ToArray())
                    {
                        Release(resource);
                    }

                    // Disposed only after the releases, because Release signals it.
                    _semaphore?.Dispose();

                    lock (_listLock)
                    {
                        foreach (var resource in _availableObjects.OfType<IDisposable>())
                        {
                            resource?.Dispose();
                        }
                    }
                }
                finally
                {
                    // This runs even on early return or an exception, so the pool always ends
                    // empty and TryAcquire returns false.
                    _semaphore = null;
                    _activeObjects.Clear();
                    _availableObjects.Clear();

                    _isDisposed = true;
                    _isDisposing = false;
                }
            }
        }
    }
}
