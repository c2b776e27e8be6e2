/*
 * Carries a chosen SendTo.MenuItem with a target id and an XML unit id as event data; the
 * constructor sets all three once, and the properties only read them back.
 */
using System;

using CLog = Log.CLog;

namespace IpdContextMenu
{
    class SendToEventArgs : EventArgs
    {
        private SendTo.MenuItem m_MenuItem;
        public SendTo.MenuItem MenuItem
        {
            get { return m_MenuItem; }
        }
        /// <summary>
        /// Starts at -1, but the constructor always overwrites it with the passed value.
        /// </summary>
        private int m_XMLUnitID = -1;
        public int XMLUnitID
        {
            get { return m_XMLUnitID; }
        } 
        
        private int m_TargetID = -1;
        public int TargetID
        {
            get { return m_TargetID; }
        }

        /// <summary>
        /// Log category passed to CLog when the constructor catches an exception.
        /// </summary>
        int m_LogType = 93;

        public SendToEventArgs(SendTo.MenuItem _MenuItem, int _TargetID, int _XMLUnitID)
        {
            try
            {
                m_MenuItem = _MenuItem;
                m_TargetID = _TargetID;
                m_XMLUnitID = _XMLUnitID;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
