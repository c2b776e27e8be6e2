/*
 * An id-and-name pair for a component that can be monitored; ToString returns the name so it reads
 * as that name, and neither value can change after construction.
 */
using System;

namespace MonitoringManager
{
    [Serializable()]
    public class MonitorableComponent : IMonitorableComponent
    {
        
        public int ID
        {
            get { return m_ID; }
        }

        public string Name
        {
            get { return m_Name; }
        }
        
        private int m_ID = -1;

        private string m_Name = "";
        
        public MonitorableComponent(int _ID, string _Name)
        {
            m_ID = _ID;
            m_Name = _Name;
        }
        
        public override string ToString()
        {
            return m_Name;
        }
    }
}
