/*
 * Non-generic queue of outgoing items whose Enqueue and Dequeue both lock the instance. Because
 * they override the base methods, the locking applies even through a Queue reference. Enqueue then
 * raises EventEnqueue. Dequeue reports an empty queue as null instead of throwing.
 */
using System;
using System.Collections;


namespace CIpRemoteCom
{
    /// <summary>
    /// Summary description for CDataBufferOutQueue.
    /// </summary>
    [Serializable()]
    public class CDataBufferOutQueue : Queue 
    {
        #region MEMBERS

        private int m_LogType = 6;

        #endregion


        #region EVENT

        /// <summary>
        /// Raised after each Enqueue, outside the lock, with null event args.
        /// </summary>
        public event System.EventHandler EventEnqueue;

        #endregion


        public CDataBufferOutQueue()
		{
		}

        public override void Enqueue(object obj)
        {
            try
            {
                lock (this)
                {
                    base.Enqueue(obj);
                }

                if (EventEnqueue != null)
                {
                    EventEnqueue(this, null);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// On an empty queue, base.Dequeue throws InvalidOperationException, which is logged, and
        /// null is returned. Since null can also be enqueued, a null result does not always mean
        /// the queue was empty.
        /// </summary>
        public override object Dequeue()
        {
            Object obj = null;
            try
            {
                lock (this)
                {
                    obj = base.Dequeue();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return obj;
        }
    }
}
