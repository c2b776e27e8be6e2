/*
 * Keeps a lock-guarded registry of monitorable components, giving each an integer ID when first
 * added and letting callers look components up by reference or by ID. Every lookup and change
 * takes the same lock around the list. Each method catches exceptions, records them through the
 * log and returns its default (false, -1, null or an empty array) instead of throwing. IDs come
 * from a counter shared by all instances and are not handed out again after a removal or a Clear.
 */
using System;
using System.Collections.Generic;

namespace MonitoringManager
{
    public class MonitorableList : IMonitorableList
    {
        /// <summary>
        /// Last ID handed out, pre-incremented in AddComponent so the first component gets 1, the
        /// next 2, and so on; being static, all instances draw from one sequence.
        /// </summary>
        static private int s_MaxID;

        /// <summary>
        /// Guards m_List; AddComponent calls IsRegister while already holding it, which works
        /// because Monitor locks are reentrant on the same thread.
        /// </summary>
        object m_ThisLock = new object();

        private List<IMonitorableListElem> m_List;            

        public MonitorableList()
        {
            try
            {
                m_List = new List<IMonitorableListElem>();

            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, e);
            }
        }
        /// <summary>
        /// Adds the component only if it is not already present (compared by reference) and returns
        /// true in both cases; false only when an exception was caught.
        /// </summary>
        public bool AddComponent(IMonitorable _Component)
        {
            bool ret = false;
            try
            {
                lock (m_ThisLock)
                {
                    if (IsRegister(_Component) == -1)
                    {
                        m_List.Add(new MonitorableListElem(++s_MaxID,_Component));
                    }
                    ret = true;
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// Returns true only when the component was found and removed; its ID leaves the list with
        /// it.
        /// </summary>
        public bool RemoveComponent(IMonitorable _Component)
        {
            int index = -1;
            bool ret = false;
            try
            {
                lock (m_ThisLock)
                {
                    index = IsRegister(_Component);
                    if (index != -1)
                    {
                        m_List.RemoveAt(index);
                        ret = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// Returns the component's position in the list, not its ID, or -1 if absent; positions
        /// after a removed element shift down by one.
        /// </summary>
        public int IsRegister(IMonitorable _Component)
        {
            int ret = -1;
            try
            {
               
                lock (m_ThisLock)
                {
                    for (int i = 0; i < m_List.Count; i++)
                    {
                        if (m_List[i].Component == _Component)
                        {
                            ret = i;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// Maps a reference to an ID in two steps, finding the position with IsRegister and then
        /// reading that element's ID; e.g. with A and B as the first components added in the
        /// process, the call for B finds index 1 and returns 2. Returns -1 when absent.
        /// </summary>
        public int GetID(IMonitorable _Component)
        {
            int ret = -1;
            try
            {
                int index = IsRegister(_Component);
                if (index > -1)
                {
                    lock (m_ThisLock)
                    {
                        ret = m_List[index].ID;
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// Builds a snapshot of ID and name pairs; the inner try means a component whose GetName
        /// throws is skipped and logged while the others are still listed.
        /// </summary>
        public IMonitorableComponent[] GetMonitorableComponent()
        {
            List<MonitorableComponent> list = new List<MonitorableComponent>();
            try
            {
                lock (m_ThisLock)
                {
                    foreach (IMonitorableListElem elem in m_List)
                    {
                        try
                        {
                            list.Add(new MonitorableComponent(elem.ID, elem.Component.GetName()));
                        }
                        catch (System.Exception e)
                        {
                            Log.CLog.Log.AddException(MonitorManager.s_LogType, e);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, e);
            }
            return list.ToArray();
        }
        /// <summary>
        /// Searches by ID, not by position; returns null for an unknown or removed ID.
        /// </summary>
        public IMonitorable Find(int _ID)
        {
            IMonitorable ret = null;
            try
            {                
                lock (m_ThisLock)
                {
                    for (int i = 0; i < m_List.Count; i++)
                    {
                        if (m_List[i].ID == _ID)
                        {
                            ret = m_List[i].Component;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, e);
            }
            return ret;            
        }
        /// <summary>
        /// Empties the list but leaves s_MaxID unchanged, so components added afterwards get new
        /// IDs.
        /// </summary>
        public void Clear()
        {
            try
            {
                lock (m_ThisLock)
                {
                    m_List.Clear();
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, e);
            }
        }
    }

    /// <summary>
    /// Pairs a component with the ID that MonitorableList assigned to it when adding it.
    /// </summary>
    public class MonitorableListElem : IMonitorableListElem
    {
        private int m_ID = -1;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        private IMonitorable m_Component;
        public IMonitorable Component
        {
            get { return m_Component; }
            set { m_Component = value; }
        }
        public MonitorableListElem(int _ID, IMonitorable _Component)
        {
            try
            {
                m_ID = _ID;
                m_Component = _Component;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, e);
            }
        }
    }
}
