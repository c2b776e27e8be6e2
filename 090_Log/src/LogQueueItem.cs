/*
 * Bundles the state for one set of log channels: a queue each for criticals, logs, exceptions,
 * errors and IpdTest, a first-log flag per channel, a maximum file size and on/off switches. It
 * has no logic of its own. Callers must create and assign the queues, so each stays null until
 * set, and callers read and flip the flags themselves.
 */
using System.Collections.Generic;

namespace Log
{
    public class LogQueueItem
    {
        /// <summary>
        /// Non-generic queue, so entries come out as object and whoever dequeues them must cast
        /// them.
        /// </summary>
        private System.Collections.Queue m_Cricticals;
        /// <summary>
        /// The setter replaces the whole queue, so anything left in the old one can no longer be
        /// reached through this item.
        /// </summary>
        public System.Collections.Queue Criticals
        {
            get { return m_Cricticals; }
            set { m_Cricticals = value; }
        }

        private System.Collections.Queue m_logs;
        public System.Collections.Queue Logs
        {
            get { return m_logs; }
            set { m_logs = value; }
        }

        private System.Collections.Queue m_exceptions;
        public System.Collections.Queue Exceptions
        {
            get { return m_exceptions; }
            set { m_exceptions = value; }
        }

        private System.Collections.Queue m_errors;
        public System.Collections.Queue Errors
        {
            get { return m_errors; }
            set { m_errors = value; }
        }

        private System.Collections.Queue m_ipdTest;
        public System.Collections.Queue IpdTest
        {
            get { return m_ipdTest; }
            set { m_ipdTest = value; }
        }

        /// <summary>
        /// All five first-log flags start false and change only when a caller sets them.
        /// </summary>
        private bool m_FirstLogCritical = false;
        public bool FirstLogCritical
        {
            get { return m_FirstLogCritical; }
            set { m_FirstLogCritical = value; }
        }

        private bool m_FirstLogException = false;
        public bool FirstLogException
        {
            get { return m_FirstLogException; }
            set { m_FirstLogException = value; }
        }

        private bool m_FirstLogError = false;
        public bool FirstLogError
        {
            get { return m_FirstLogError; }
            set { m_FirstLogError = value; }
        }

        private bool m_FirstLogLog = false;
        public bool FirstLogLog
        {
            get { return m_FirstLogLog; }
            set { m_FirstLogLog = value; }
        }

        private bool m_FirstLogIpdTest = false;
        public bool FirstLogIpdTest
        {
            get { return m_FirstLogIpdTest; }
            set { m_FirstLogIpdTest = value; }
        }

        /// <summary>
        /// Stays 0 until a caller assigns a size.
        /// </summary>
        private int m_MaxFileSize = 0;
        public int MaxFileSize
        {
            get { return m_MaxFileSize; }
            set { m_MaxFileSize = value; }
        }


        /// <summary>
        /// The enable switches all default to true, and Criticals has no switch among them.
        /// </summary>
        private bool m_isErrorEnabled = true;
        public bool IsErrorEnabled
		{
            get { return m_isErrorEnabled; }
            set { m_isErrorEnabled = value; }
        }

        private bool m_isExceptionEnabled = true;
        public bool IsExceptionEnabled
        {
            get { return m_isExceptionEnabled; }
            set { m_isExceptionEnabled = value; }
        }

        private bool m_isLogEnabled = true;
        public bool IsLogEnabled
        {
            get { return m_isLogEnabled; }
            set { m_isLogEnabled = value; }
        }

        private bool m_isIpdTest = true;
        public bool IsIpdTestEnabled
        {
            get { return m_isIpdTest; }
            set { m_isIpdTest = value; }
        }
    }
}
