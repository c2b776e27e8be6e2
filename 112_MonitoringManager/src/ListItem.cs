/*
 * One row of a list, kept as an ordered sequence of cell values, each with its own color.
 * List.AddRow fills it one cell per string in the order given, so cell positions line up with
 * ColumnName by index. AddValue without a color yields a white cell through ListItemValue's
 * one-argument constructor.
 */
using System;

namespace MonitoringManager
{
    [Serializable()]
    public class ListItem : IListItem
    {
        
        public System.Collections.Generic.List<IItemBase> ListValue
        {
            get { return m_ListValue; }
        }
        
        private System.Collections.Generic.List<IItemBase> m_ListValue;
        
        
        public ListItem()
        {
            try
            {
                m_ListValue = new System.Collections.Generic.List<IItemBase>();
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        public void AddValue(string _Value)
        {
            try
            {
                m_ListValue.Add(new ListItemValue(_Value));
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        public void AddValue(string _Value, System.Drawing.Color _Color)
        {
            try
            {
                m_ListValue.Add(new ListItemValue(_Value, _Color));
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
    }
}
