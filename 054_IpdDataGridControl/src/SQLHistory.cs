/*
 * Keeps a newest-first history of SQL requests, each with the function that ran it and its
 * execution time, trimmed to a bounded size on every push. Each public method catches any
 * exception and logs it under m_LogType instead of throwing to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLog = Log.CLog;
using RenlaNix;

namespace IpdDataGridControl
{
    public class SQLHistory:IDisposable
    {
        internal List<SQLHistoryElem> m_List;
        internal List<SQLHistoryElem> List { get { return m_List; } }
        private int m_LogType = 93;
        public SQLHistory()
        {
            try
            {
                m_List = new List<SQLHistoryElem>();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Push new sql request at list head
        /// </summary>
        /// <param name="_Origine">Function where request was executed</param>
        /// <param name="_SQLRequest">SQL request </param>
        /// <param name="_ExecutionTime">Execution time (result from Stopwatch instance)</param>
        public void Push(string _Origine, string _SQLRequest, double _ExecutionTime)
        {
            try
            {
                // Trimming runs before the insert, so the list holds at most 51 entries: with 51
                // stored, one is removed, leaving 50, and the new head makes 51 again.
                if (m_List.Count > 50)
                {
                    m_List.RemoveRange(50, m_List.Count - 50);
                }
 
                // Inserting at index 0 keeps the newest request first, so the oldest ones are the
                // ones cut off by the trim.
                m_List.Insert(0, new SQLHistoryElem(_Origine, _SQLRequest, _ExecutionTime));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// clear list
        /// </summary>
        public void Clear()
        {
            try
            {
                m_List.Clear();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Dispose()
        {
            try
            {
                if (m_List != null)
                {
                    m_List.Clear();
                    // After Dispose, Push and Clear hit the null list; their catch blocks log that
                    // exception rather than throw it.
                    m_List = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
