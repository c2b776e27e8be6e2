/*
 * Pending outgoing buffers kept as an ArrayList. Enqueue appends under a lock on the list and
 * raises EventEnqueue. Dequeue removes one batch that holds at most one buffer per destination
 * (MachineID plus ApplicationID), taking the earliest queued buffer for each. Later buffers for
 * the same destination stay in the list, in order, for later calls. So repeated Dequeue calls send
 * each destination's buffers one batch at a time, in arrival order.
 */
using System;
using System.Collections;


namespace CIpRemoteCom
{
	/// <summary>
	/// Summary description for CDataBufferOutArray.
	/// </summary>
	[Serializable()]
	public class CDataBufferOutArray : ArrayList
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


		public CDataBufferOutArray() : base()
		{
		}

		/// <summary>
		/// Accepts any object, but Dequeue later casts elements to CDataBufferOut.
		/// </summary>
		public void Enqueue(Object obj)
		{
            try
            {
                lock (this)
                {
                    base.Add(obj);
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
        /// Returns the batch sorted by machine then application. The result is an empty array if
        /// the list is empty, or null if an exception was logged. Example: with A(1,2), B(1,2),
        /// C(0,5) queued, A is taken, B matches A and is skipped, and C is inserted before A. The
        /// call returns [C, A] and leaves B queued.
        /// </summary>
        public Object[] Dequeue()
        {
            Object[] arrObjCompletes  = null;

            try
            {
                int i = 0;
                lock (this)
                {
                    // Works on a snapshot so that removing from the list does not shift the items
                    // still being scanned.
                    Object[] arrObjTmp = new Object[this.Count];
                    CopyTo(arrObjTmp);

                    ArrayList arrCompletes = new ArrayList();
                    arrCompletes.Clear();

                    for (i=0; i<arrObjTmp.Length; i++)  
                    {
                        // Is it the first elem in arrCompletes
                        if (arrCompletes.Count == 0)
                        {
                            arrCompletes.Add(arrObjTmp[i]);
                            // Remove takes out this very object, since CDataBufferOut does not
                            // override Equals.
                            Remove(arrObjTmp[i]);
                        }
                        else
                        {
                            // Does the IdMachine already exist in the sorted list
                            int index = arrCompletes.BinarySearch((CDataBufferOut)(arrObjTmp[i]), new CompareCDataBufferOut());
                            // A negative result means no buffer for this destination is in the
                            // batch yet. ~index is the insertion point that keeps arrCompletes
                            // sorted for the next BinarySearch.
                            if (index < 0)
                            {
                                arrCompletes.Insert(~index, arrObjTmp[i]);
                                Remove(arrObjTmp[i]);
                            }
                        }
                    }

                    arrObjCompletes = new Object[arrCompletes.Count];
                    arrCompletes.CopyTo(arrObjCompletes);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return arrObjCompletes;
        }
    }
}
