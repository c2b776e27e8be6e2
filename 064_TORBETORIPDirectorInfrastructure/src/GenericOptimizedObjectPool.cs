using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Factor pool that generates, manages, and returns GenericPoolItems. GenericPoolItems recycle after their reference is garbage collected.
    /// </summary>
    /// <typeparam name="T">The type generated for the pool.</typeparam>
    public class ParameterizedGenericPool<T>
    {
        /// <summary>
        /// The pool; internally using LinkedList to achieve LIFO (important for recycling).
        /// </summary>
        protected virtual LinkedList<GenericPoolItem<T>> Pool { get; private set; }

        /// <summary>
        /// Gets the count of pooled (unissued) objects within this factory's pool.
        /// </summary>
        public virtual Int32 PoolCount
        {
            // Count is read without taking the pool lock, so the value may already be stale when
            // the caller uses it.
            get
            {
                //This is an atomic structure; no need to lock it.
                return Pool.Count;
            }
        }

        /// <summary>
        /// Adds a new item to the pool in a thread safe context.
        /// </summary>
        /// <param name="item">The item to add.</param>
        /// <returns>True if the operation succeeded, false if the pool can not accept a new item.</returns>
        public virtual Boolean AppendItemToPool(GenericPoolItem<T> item)
        {
            // Every pool change locks the Pool list itself, so outside code that locks it blocks
            // the pool.
            lock (Pool)
            {
                //Try to see if we can even add a new item
                if (CanAddItem)
                {
                    //Actually add an element
                    Pool.AddFirst(item);
                    return true;
                }
                return false;
                //Else nothing to do with this item; not allowed to expand any more.
            }
        }

        /// <summary>
        /// Can the pool accept new items?
        /// </summary>
        public virtual Boolean CanAddItem
        {
            get
            {
                // Callers outside the lock, such as the finalizer, get only a hint.
                // AppendItemToPool repeats the check under the lock.
                if (Pool.Count >= MaxCachedItemCount)
                {
                    //We have hit the max size of the cache; addition forbidden
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Adds a recycled item to the pool in a thread safe context.
        /// </summary>
        /// <param name="item">The recycled item to add.</param>
        /// <returns></returns>
        public virtual Boolean AppendItemToPool(LinkedListNode<GenericPoolItem<T>> item)
        {
            // The node overload reuses the item's own node. LinkedList throws if that node still
            // belongs to a list.
            lock (Pool)
            {
                //Try to see if we can even add a new item
                if (CanAddItem)
                {
                    //Actually add an element
                    Pool.AddFirst(item);
                    return true;
                }
                return false;
                //Else nothing to do with this item; not allowed to expand any more.
            }
        }

        /// <summary>
        /// Takes an item from the pool; returns Null if unable to oblige.
        /// </summary>
        /// <returns>Null if unable to oblige; item otherwise.</returns>
        protected virtual GenericPoolItem<T> GetItemFromPool()
        {
            // Removal and UnDispose happen under one lock, so two callers never receive the same
            // item.
            lock (Pool)
            {
                //Try to get the last element.
                if (Pool.Count > 0)
                {
                    //Get the item
                    GenericPoolItem<T> result = Pool.Last.Value;
                    //Remove it from the pool
                    Pool.RemoveLast();
                    //Allow it to be re finalized
                    result.UnDispose();
                    //Return the item
                    return result;
                }
                //Unable to oblige.
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the base number of cached items.
        /// </summary>
        public virtual Int32 BaseCachedItemCount { get; protected set; }

        /// <summary>
        /// Gets or sets the maximum number of cached items.
        /// </summary>
        public virtual Int32 MaxCachedItemCount { get; protected set; }

        /// <summary>
        /// Gets or sets the method used to allocate new pooled item objects of type T.
        /// </summary>
        protected virtual CreateNewItemMethod NewItemAllocator { get; set; }

        /// <summary>
        /// Constructor for new-ing the factory pooling base for a specific type of object.
        /// </summary>
        /// <param name="basePooledItemCount">Non Zero, Positive, the start object pool count.</param>
        /// <param name="maxPooledItemCount">Not less than BaseCachedItemCount; maximum size to which the pool can grow.</param>
        /// <param name="newItemAllocator">The actual method to create a new instance of the pooled object.</param>
        public ParameterizedGenericPool(Int32 basePooledItemCount, Int32 maxPooledItemCount, CreateNewItemMethod newItemAllocator)
        {
            //Check constraints
            if (newItemAllocator == null)
            {
                // The allocator is needed both for prefilling and for items created when the pool
                // is empty.
                throw new ArgumentNullException("newItemAllocator");
            }
            // At least one item is always prefilled.
            if (basePooledItemCount < 1)
            {
                throw new ArgumentOutOfRangeException("basePooledItemCount");
            }
            // Max must be at least base, so the prefill never exceeds capacity. Base 1 with max 10
            // is the GenericPool default.
            if (maxPooledItemCount < basePooledItemCount)
            {
                throw new ArgumentOutOfRangeException("maxPooledItemCount");
            }
            //Set attributes
            MaxCachedItemCount = maxPooledItemCount;
            BaseCachedItemCount = basePooledItemCount;
            NewItemAllocator = newItemAllocator;
            //Generate base pool
            Pool = new LinkedList<GenericPoolItem<T>>();
            // Prefills basePooledItemCount items. Each gets its own node, which the finalizer
            // later reuses through Node.
            for (Int32 i = 0; i < basePooledItemCount; ++i)
            {
                LinkedListNode<GenericPoolItem<T>> node;

                // The pool passes itself as Parent so the item can return on Dispose or
                // finalization.
                GenericPoolItem<T> poolItem = new GenericPoolItem<T>(NewItemAllocator.Invoke(), this);
                poolItem.Node = node = new LinkedListNode<GenericPoolItem<T>>(poolItem);

                Pool.AddFirst(node);
            }
        }

        /// <summary>
        /// Obtains an item from the pool; or creates a non-pooled item if there are no items in the pool.
        /// </summary>
        /// <returns>The item from the pool, or a new item.</returns>
        public virtual GenericPoolItem<T> ObtainItem()
        {
            return ObtainItem(true);
        }

        /// <summary>
        /// Obtains an item from the pool; or creates a non-pooled item if there are no items in the pool and if requested to do so.
        /// </summary>
        /// <param name="canCreateNew">True if new items can be allocated if there are no recycled/pooled items to be found, false if new items can not be allocated.</param>
        /// <returns>The item from the pool, or a new item; if there is no available pooled item, and no new items can be generated, and no option to create a new one then null.</returns>
        public virtual GenericPoolItem<T> ObtainItem(Boolean canCreateNew)
        {
            // The pool lock is released before any new item is allocated.
            var item = GetItemFromPool();
            // Returns null only when the pool is empty and canCreateNew is false.
            if (item == null && canCreateNew)
            {
                item = InternalNewItem();
            }
            return item;
        }

        /// <summary>
        /// Generates a new instance of the pooled object.
        /// </summary>
        /// <returns>A new instance.</returns>
        protected virtual GenericPoolItem<T> InternalNewItem()
        {
            // New items are not in the pool yet. They enter it only when disposed or finalized
            // while capacity allows.
            return new GenericPoolItem<T>(NewItemAllocator.Invoke(), this);
        }

        /// <summary>
        /// Delegate method used to create a new instance of the object wanting to be pooled.
        /// </summary>
        /// <returns>The created item.</returns>
        public delegate T CreateNewItemMethod();
    }

    /// <summary>
    /// Factor pool that generates, manages, and returns GenericPoolItems. GenericPoolItems recycle after their reference is garbage collected.
    /// </summary>
    /// <typeparam name="T">The type generated for the pool.</typeparam>
    public class GenericPool<T> : ParameterizedGenericPool<T> where T : new()
    {
        /// <summary>
        /// Constructor for new-ing the factory pooling base for a specific type of object with initial start object pool count of 1 and max pool count of 10.
        /// </summary>
        public GenericPool()
            : this(1, 10)
        {
        }

        /// <summary>
        /// Constructor for new-ing the factory pooling base for a specific type of object.
        /// </summary>
        /// <param name="_startObjectCount">The initial start object pool count.</param>
        /// <param name="_maxObjectCount">The max pool count.</param>
        public GenericPool(int _startObjectCount, int _maxObjectCount)
            : base(_startObjectCount, _maxObjectCount, () => new T())
        {
        }
    }
}
