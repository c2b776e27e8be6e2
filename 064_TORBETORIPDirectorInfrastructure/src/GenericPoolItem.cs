using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Represents an object pooled in a optimized generic object pool.
    /// </summary>
    /// <typeparam name="T">The type of pooled object.</typeparam>
    public class GenericPoolItem<T> : IDisposable
    {
        /// <summary>
        /// Gets the pooled instance.
        /// </summary>
        public virtual T Value { get; protected set; }

        /// <summary>
        /// Gets the linked list node.
        /// </summary>
        public virtual LinkedListNode<GenericPoolItem<T>> Node
        {
            // Creates the node on first use, so items built outside the constructor still have
            // one.
            get
            {
                if (m_Node == null)
                {
                    m_Node = new LinkedListNode<GenericPoolItem<T>>(this);
                }
                return m_Node;
            }
            set
            {
                m_Node = value;
            }
        }

        /// <summary>
        /// Gets the owner of this item.
        /// </summary>
        public virtual ParameterizedGenericPool<T> Parent { get; protected set; }

        /// <summary>
        /// Constructor; creates a new pool item owned by the given pool.
        /// </summary>
        /// <param name="_newItem">The item.</param>
        /// <param name="_parent">The parent.</param>
        public GenericPoolItem(T _newItem, ParameterizedGenericPool<T> _parent)
        {
            Value = _newItem;
            Parent = _parent;
            // Clears the node; the getter makes a fresh one on the next read.
            Node = null;
        }

        //Allow the pool node to recycle
        private Boolean disposed;
        /// <summary>
        /// The finalizer passes this node back to the pool, so the item re-enters the list without
        /// a new allocation.
        /// </summary>
        private LinkedListNode<GenericPoolItem<T>> m_Node = null;

        /// <summary>
        /// Executed by the CLR when the object is garbage collected (when the only reference to this object, held by the calling code, is lost).
        /// </summary>
        ~GenericPoolItem()
        {
            // Skips recycling during process shutdown, when the pool itself may already be
            // finalized.
            if (Environment.HasShutdownStarted)
            {
                //Process is terminating
                return;
            }
            // Resurrects the item by linking its node back into the pool. CanAddItem is a cheap
            // hint; AppendItemToPool decides under the lock.
            if (Parent.CanAddItem && Parent.AppendItemToPool(Node) == true)
            {
                //The pool has successfully taken recycle-control of this item
                //Let the GC destroy this item if it can after destructor returns
                GC.ReRegisterForFinalize(this);
            }
            //Else the pool doesnt accept recycled; or unable to.
        }

        //Internal use only
        public virtual void UnDispose()
        {
            // Called by GetItemFromPool when the item is issued again. Without it, a second
            // Dispose would do nothing.
            disposed = false;
        }

        public void Dispose()
        {
            // The flag makes repeated Dispose calls add the item to the pool only once per issue.
            if (!disposed)
            {
                //De-Allow more disposes; recycle this item in the pool.
                disposed = true;
                // The item overload adds the value through LinkedList.AddFirst(T), which wraps it
                // in a new node rather than Node.
                if (Parent.AppendItemToPool(this))
                {
                    //Request the CLR not to call the destructor since its been gabage collected, but not destroyed by resurrecting it.
                    GC.SuppressFinalize(this);
                }
            }
        }
    }
}
