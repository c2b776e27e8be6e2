/*
 * Holds the lists a component returns. CreateNewList only builds a List and does not store it; the
 * caller must pass the result to AddList or it never appears in List. It returns null when
 * construction throws.
 */
using System;
using System.Collections.Generic;

namespace MonitoringManager
{
    [Serializable()]
    public class Lists : ILists
    {
        
        public System.Collections.Generic.List<IList> List
        {
            get { return m_List; }
        }
        
        private System.Collections.Generic.List<IList> m_List;
        
        public Lists()
        {
            // Unlike the other constructors this one has no try, so a failure here reaches the
            // caller.
            m_List = new System.Collections.Generic.List<IList>();
        }
        
        public void AddList(IList _List)
        {
            try
            {
                m_List.Add(_List);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        public IList CreateNewList(int _ID, string _Name)
        {
            IList ret = null;
            try
            {
                ret = new List(_ID, _Name);
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
            return ret;
        }
    }
}
