/*
 * The text and color of one list cell; the one-argument constructor gives white.
 */
using System;

namespace MonitoringManager
{
    [Serializable()]
    public class ListItemValue : IItemBase
    {
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public System.Drawing.Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
        
        private System.Drawing.Color m_Color = System.Drawing.Color.White;

        private string m_Value = string.Empty;
        
        
        public ListItemValue(string _Value, System.Drawing.Color _Color)
        {
            try
            {
                m_Value = _Value;
                m_Color = _Color;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }

        /// <summary>
        /// ListItemValue("x") is the same as ListItemValue("x", Color.White).
        /// </summary>
        public ListItemValue(string _Value): this(_Value, System.Drawing.Color.White)
        {
        }
    }
}
