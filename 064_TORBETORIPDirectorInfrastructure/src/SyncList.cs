using System;
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Class for synchronized fonctionnality for Lists
    /// </summary>
    /// <typeparam name="T">Type of the class</typeparam>
    public class SyncList<T> : IList<T>, System.Collections.ICollection, IEnumerable<T>
    {
        #region Attribut

        /// <summary>
        /// Every access goes through InternalList under m_syncRoot.
        /// </summary>
        private List<T> m_internalList;
        /// <summary>
        /// A private lock object, exposed through SyncRoot so callers can lock around compound
        /// operations.
        /// </summary>
        private Object m_syncRoot = new Object();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the List<T> class that is empty and has the default initial capacity.
        /// </summary>
        public SyncList()
        {
            InternalList = new List<T>();
        }

        /// <summary>
        /// Initializes a new instance of the List<T> class that contains elements copied from the specified collection and has sufficient
        /// capacity to accommodate the number of elements copied.
        /// </summary>
        /// <param name="_collection">The collection whose elements are copied to the new list.</param>
        /// <exception cref="ArgumentNullException">collection is null.</exception>
        public SyncList(IEnumerable<T> _collection)
        {
            // The source is copied once. A null collection throws ArgumentNullException from
            // List<T>.
            InternalList = new List<T>(_collection);
        }

        /// <summary>
        /// Initializes a new instance of the List<T> class that is empty and has the specified initial capacity.
        /// </summary>
        /// <param name="_capacity">The number of elements that the new list can initially store.</param>
        /// <exception cref="ArgumentOutOfRangeException">capacity is less than 0.</exception>
        public SyncList(Int32 _capacity)
        {
            InternalList = new List<T>(_capacity);
        }

        #endregion

        #region Propriety

        /// <summary>
        /// Gets the object lock.
        /// </summary>
        public virtual Object SyncRoot
        {
            // Each member locks on its own. Callers must hold this lock themselves across
            // sequences such as a Contains check followed by Add.
            get
            {
                return m_syncRoot;
            }
        }

        /// <summary>
        /// List of T.
        /// </summary>
        protected virtual List<T> InternalList
        {
            get
            {
                return m_internalList;
            }
            set
            {
                m_internalList = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Searches for the specified object and returns the index of the first occurrence within the entire List<T>.
        /// </summary>
        /// <param name="item">The object to locate in the List<T>. The value can be null for reference types.</param>
        /// <returns>The zero-based index of the first occurrence of item within the range of elements in the List<T> that extends from the
        /// specified index to the last element, if found; otherwise, –1.</returns>
        public virtual Int32 IndexOf(T item)
        {
            // The same single-call lock pattern is used by every member below.
            lock (SyncRoot)
                return InternalList.IndexOf(item);
        }

        /// <summary>
        /// Inserts an element into the List<T> at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which item should be inserted.</param>
        /// <param name="item">The object to insert. The value can be null for reference types.</param>
        /// <exception cref="ArgumentOutOfRangeException">index is less than 0.-or- index is greater than Count.</exception>
        public virtual void Insert(Int32 index, T item)
        {
            lock (SyncRoot)
                InternalList.Insert(index, item);
        }

        /// <summary>
        /// Removes the element at the specified index of the List<T>.
        /// </summary>
        /// <param name="index">The zero-based index of the element to remove.</param>
        /// <exception cref="ArgumentOutOfRangeException">index is less than 0.-or-index is equal to or greater than Count.</exception>
        public virtual void RemoveAt(Int32 index)
        {
            lock (SyncRoot)
                InternalList.RemoveAt(index);
        }

        /// <summary>
        /// Gets the element at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the element to get or set.</param>
        /// <returns>The element at the specified index.</returns>
        /// <exception cref="ArgumentOutOfRangeException">index is less than 0.-or-index is equal to or greater than
        /// Count.</exception>
        public virtual T this[Int32 index]
        {
            get
            {
                // The lock covers only the read. The index may refer to a different element once
                // other threads change the list.
                lock (SyncRoot)
                    return InternalList[index];
            }
            set
            {
                lock (SyncRoot)
                    InternalList[index] = value;
            }
        }

        /// <summary>
        /// Adds an object to the end of the List<T>.
        /// </summary>
        /// <param name="_item">The object to be added to the end of the List<T>. The value can be null for reference types.</param>
        public virtual void Add(T _item)
        {
            lock (SyncRoot)
                InternalList.Add(_item);
        }

        /// <summary>
        /// Removes all elements from the List<T>.
        /// </summary>
        public virtual void Clear()
        {
            lock (SyncRoot)
                InternalList.Clear();
        }

        /// <summary>
        /// Determines whether an element is in the List<T>.
        /// </summary>
        /// <param name="_item">The object to locate in the List<T>. The value can be null for reference types.</param>
        /// <returns>true if item is found in the List<T>; otherwise, false.</returns>
        public virtual Boolean Contains(T _item)
        {
            lock (SyncRoot)
                return InternalList.Contains(_item);
        }

        /// <summary>
        /// Copies the entire List<T> to a compatible one-dimensional array, starting at the specified index of the target array.
        /// </summary>
        /// <param name="_array">The one-dimensional Array that is the destination of the elements copied from List<T>. The Array must have zero-based indexing.</param>
        /// <param name="_arrayIndex">The zero-based index in array at which copying begins.</param>
        /// <exception cref="ArgumentNullException">array is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">arrayIndex is less than 0.</exception>
        /// <exception cref="ArgumentException">The number of elements in the source List<T> is greater than the available space from arrayIndex to the end of the destination array.</exception>
        public virtual void CopyTo(T[] _array, Int32 _arrayIndex)
        {
            lock (SyncRoot)
                InternalList.CopyTo(_array, _arrayIndex);
        }

        /// <summary>
        /// Gets the number of elements actually contained in the List<T>.
        /// </summary>
        public virtual Int32 Count
        {
            get
            {
                lock (SyncRoot)
                    return InternalList.Count;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the IList<T> is read-only.
        /// </summary>
        public virtual Boolean IsReadOnly
        {
            get
            {
                // Always writable; there is no read-only mode.
                return false;
            }
        }

        /// <summary>
        /// Removes the first occurrence of a specific object from the List<T>.
        /// </summary>
        /// <param name="_item">The object to remove from the List<T>. The value can be null for reference types.</param>
        /// <returns>true if item is successfully removed; otherwise, false. This method also returns false if item was not found in the List<T>.</returns>
        public virtual Boolean Remove(T _item)
        {
            lock (SyncRoot)
                return InternalList.Remove(_item);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the List<T>.
        /// </summary>
        /// <returns>A List<T>.Enumerator for the List<T>.</returns>
        public virtual IEnumerator<T> GetEnumerator()
        {
            // Only creating the enumerator is locked.
            IEnumerator<T> innerEnumerator = null;
            lock (SyncRoot)
                innerEnumerator = this.InternalList.GetEnumerator();
            // The wrapper locks each MoveNext and Current separately, so other threads can change
            // the list between steps. List<T> then throws InvalidOperationException on the next
            // MoveNext.
            return new SynchronizedEnumerator(this, innerEnumerator);
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An IEnumerator object that can be used to iterate through the collection.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<T>)this).GetEnumerator();
        }

        #endregion

        #region Implements : ICollection

        /// <summary>
        /// Copies the elements of the ICollection to an Array, starting at a particular Array index.
        /// </summary>
        /// <param name="_array">The one-dimensional Array that is the destination of the elements copied from ICollection. The Array must have zero-based indexing.</param>
        /// <param name="_index">The zero-based index in array at which copying begins.</param>
        public virtual void CopyTo(Array _array, Int32 _index)
        {
            // Takes a snapshot under the lock and copies it out after release, so a slow or
            // failing destination array never holds the lock.
            T[] snapshot = null;
            lock (SyncRoot)
                snapshot = this.InternalList.ToArray();
            // Array.CopyTo throws if _array is too small or of an incompatible type.
            snapshot.CopyTo(_array, _index);
        }

        /// <summary>
        /// Gets a value indicating whether access to the ICollection is synchronized (thread safe).
        /// </summary>
        public virtual Boolean IsSynchronized
        {
            get
            {
                // True only because each member locks on its own; enumeration is not atomic.
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Synchronized object enumerator implementation
        /// </summary>
        public class SynchronizedEnumerator : IEnumerator<T>
        {
            #region Attribut

            /// <summary>
            /// Owned list of T
            /// </summary>
            protected SyncList<T> ownedList;

            /// <summary>
            /// Enumerator
            /// </summary>
            protected IEnumerator<T> enumerator;

            #endregion

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the SyncList<T>.SynchronizedEnumerator class
            /// </summary>
            /// <param name="_ownedList">Le propriétaire de la liste synchronisé</param>
            /// <param name="_enumerator">L'énumérateur de la liste</param>
            public SynchronizedEnumerator(SyncList<T> _ownedList, IEnumerator<T> _enumerator)
            {
                // Keeps the owning list so each step locks the same SyncRoot as the list's
                // writers.
                ownedList = _ownedList;
                enumerator = _enumerator;
            }

            #endregion

            #region Implements : IEnumerator<T>

            /// <summary>
            /// Gets the element in the collection at the current position of the enumerator.
            /// </summary>
            public T Current
            {
                get
                {
                    lock (ownedList.SyncRoot)
                        return enumerator.Current;
                }
            }

            /// <summary>
            /// Perform application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
            /// </summary>
            public void Dispose()
            {
                // Not locked; the inner List<T> enumerator holds no resources.
                enumerator.Dispose();
            }

            /// <summary>
            /// Gets the current element in the collection.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // Goes through the locked generic Current.
                    return ((IEnumerator<T>)this).Current;
                }
            }

            /// <summary>
            /// Advances the enumerator to the next element of the collection.
            /// </summary>
            /// <returns>true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.</returns>
            public Boolean MoveNext()
            {
                // Each step takes and releases the lock. No lock is held across the whole loop.
                lock (ownedList.SyncRoot)
                    return enumerator.MoveNext();
            }

            /// <summary>
            /// Sets the enumerator to its initial position, which is before the first element in the collection.
            /// </summary>
            public void Reset()
            {
                lock (ownedList.SyncRoot)
                    enumerator.Reset();
            }

            #endregion
        }
    }
}
