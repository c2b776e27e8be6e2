/*
 * Wraps the non-generic Queue so that enqueue and dequeue run under a lock on the queue itself,
 * and enqueuing raises EventEnqueue so a listener can react to new items.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Remoting.Lifetime;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    [Serializable]
    internal class CAVSPEventQueue : System.Collections.Queue
    {
        #region Constructeurs

        public CAVSPEventQueue()
        {
        }
        #endregion
        #region EventEnqueue

        public event EventHandler EventEnqueue;

        #endregion

        #region Méthodes

        public override void Enqueue(object obj)
        {
            try
            {
                lock (this)
                {
                    base.Enqueue(obj);
                }
                // Raised after the lock is released, with null event data; any exception from a
                // handler is swallowed.
                if (EventEnqueue != null) EventEnqueue(this, null);
            }
            catch (Exception)
            {
            }

        }

        public override object Dequeue()
        {
            object ret = null;
            try
            {
                lock (this)
                {
                    // On an empty queue the base call throws, the exception is swallowed and null
                    // is returned; TrimToSize shrinks storage after each removal.
                    ret = base.Dequeue();
                    base.TrimToSize();
                }
            
            }
            catch (Exception)
            {
            }
            return ret;

        }
        #endregion


    }
}
