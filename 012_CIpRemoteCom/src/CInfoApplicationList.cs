/*
 * ArrayList of CInfoApplication records. Its overrides wrap each base operation in a try/catch
 * that logs failures under log type 6 instead of throwing. Add, SetDontBeDelete and the
 * parameterless SetMustBeDelete lock the list, while Insert, Remove, RemoveAt, Clear, BinarySearch
 * and SetMustBeDelete(uint) do not. BinarySearch only gives meaningful results if the list was
 * built in the comparer's order, for example with CompareApplicationInfoByIdSocketStatic and
 * Insert at the complemented search result.
 */
using System;
using System.Collections;


namespace CIpRemoteCom
{
    /// <summary>
    /// Summary description for CInfoApplicationList.
    /// </summary>
    [Serializable()]
    public class CInfoApplicationList : ArrayList 
    {
        #region MEMBERS

        private int m_LogType = 6;

        #endregion


        public CInfoApplicationList() : base()
        {
        }

        /// <summary>
        /// On an exception, such as an element the comparer cannot cast, the error is logged and -1
        /// is returned. A caller would read that the same as "not found, insert at index 0".
        /// </summary>
        public override int BinarySearch(Object value, IComparer comparer)
        {
            int iResult = -1;

            try
            {
                iResult = base.BinarySearch(value, comparer);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return iResult;
        }
        
		/// <summary>
		/// Returns the new index, or -1 if the add failed and was logged.
		/// </summary>
		public override int Add(Object value)
		{
            int iResult = -1;

            try
            {
                lock (this)
                {
                    iResult = base.Add(value);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return iResult;
		}

		/// <summary>
		/// An out-of-range index throws ArgumentOutOfRangeException, which is logged, and nothing
		/// is inserted.
		/// </summary>
		public override void Insert(int index, Object value)
		{
            try
            {
                base.Insert(index, value);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
		}

		/// <summary>
		/// Matches by Equals, which CInfoApplication does not override, so only that exact object
		/// is removed. An absent object leaves the list unchanged.
		/// </summary>
		public override void Remove(Object obj)
		{
            try
            {
                base.Remove(obj);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
		}

		public override void RemoveAt(int index)
		{
            try
            {
                base.RemoveAt(index);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
		}

        public override void Clear()
        {
            try
            {
                base.Clear();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Flags every entry of the machine, whatever its static socket.
        /// </summary>
        public void SetMustBeDelete(uint idMachine)
        {
            try
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (((CInfoApplication)this[i]).IdMachine == idMachine)
                    {
                        ((CInfoApplication)this[i]).MustBeDelete = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears the flag on every entry of the machine, under the list lock.
        /// </summary>
        public void SetDontBeDelete(uint idMachine)
        {
            try
            {
                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (((CInfoApplication)this[i]).IdMachine == idMachine)
                        {
                            ((CInfoApplication)this[i]).MustBeDelete = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Flags every entry in the list.
        /// </summary>
        public void SetMustBeDelete()
        {
            try
            {
                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        ((CInfoApplication)this[i]).MustBeDelete = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
