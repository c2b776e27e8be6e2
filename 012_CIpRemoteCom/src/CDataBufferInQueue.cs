/*
 * Queue of decoded incoming frames. Each Enqueue adds the item under a lock on the queue and then
 * raises EventEnqueue so a listener can react to the new item. Any exception from the add or from
 * a handler is logged under log type 6 and not rethrown.
 */
using System;
using System.Collections.Generic;


namespace CIpRemoteCom
{
    /// <summary>
    /// Summary description for CDataBufferInQueue.
    /// </summary>
    [Serializable()]
    public class CDataBufferInQueue : System.Collections.Generic.Queue<CDataBufferIn>
    {
        #region MEMBERS

        private int m_LogType = 6;

        #endregion


        #region EVENT

        public event System.EventHandler EventEnqueue;

        #endregion


        public CDataBufferInQueue()
        {
        }

        /// <summary>
        /// Declared with new, not override. A call made through a Queue&lt;CDataBufferIn&gt;
        /// reference runs the base Enqueue, with no lock and no event. Dequeue is not redefined
        /// here, so reads get no locking from this class.
        /// </summary>
        public new void Enqueue(CDataBufferIn obj)
        {
            try
            {
                lock (this)
                {
                    base.Enqueue(obj);
                }

                // Raised after the lock is released, with the queue as sender and null event args.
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
    }
}
