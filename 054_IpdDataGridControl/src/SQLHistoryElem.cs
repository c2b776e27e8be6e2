/*
 * Records one executed SQL request together with a label for its origin and its execution time, as
 * plain read-write values.
 */
using System;
using Log.CLog;
using CLog = Log.CLog;

namespace IpdDataGridControl
{
    public class SQLHistoryElem
    {
        /// <summary>
        /// Log category used only if the constructor's assignments throw.
        /// </summary>
        private int m_LogType = 93;
        private double m_ExecutionTime;
        private string m_Origine = "";
        private string m_SQLRequest = "";

        public SQLHistoryElem(string _Origine, string _SQLRequest, double _ExecutionTime)
        {
            try
            {
                // Values are stored as given, with no checks, so a null argument replaces the
                // empty-string default.
                m_Origine = _Origine;
                m_SQLRequest = _SQLRequest;
                m_ExecutionTime = _ExecutionTime;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public double ExecutionTime
        {
            get { return m_ExecutionTime; }
            set { m_ExecutionTime = value; }
        }

        public string Origine
        {
            get { return m_Origine; }
            set { m_Origine = value; }
        }

        public string SQLRequest
        {
            get { return m_SQLRequest; }
            set { m_SQLRequest = value; }
        }
    }
}
