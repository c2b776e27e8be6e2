using CLog = Log.CLog;
using System;
using Log;

namespace IpSchedulerRemote
{
    /// <summary>
    /// This class is used to bind an object to a changed event
    /// </summary>
    [Serializable]
    public class MyEventArgs : EventArgs
    {
        /// <summary>
        /// May be null; the parameterless constructor leaves it null.
        /// </summary>
        object m_item;
        /// <summary>
        /// Log category used when a failure in this class is logged.
        /// </summary>
        private Int32 m_LogType = 48;

        /// <summary>
        /// Constructor
        /// </summary>
        public MyEventArgs()
        {
            try
            {
                m_item = null;
            }
            catch (Exception x)
            {
                CLog.Log.AddException(m_LogType, x);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i">item to bind</param>
        public MyEventArgs(object i)
        {
            try
            {
                m_item = i;
            }
            catch (Exception x)
            {
                CLog.Log.AddException(m_LogType, x);
            }
        }

        /// <summary>
        /// object binded to the event
        /// </summary>
        public object Item
        {
            get
            {
                try
                {
                    return m_item;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                    // Returns null when reading the item fails, so callers cannot tell that from a
                    // null item.
                    return null;
                }
            }
            set
            {
                try
                {
                    m_item = value;
                }
                catch (Exception x)
                {
                    CLog.Log.AddException(m_LogType, x);
                }
            }
        }
    }
}
