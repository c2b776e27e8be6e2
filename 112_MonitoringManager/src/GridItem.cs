/*
 * One named value of a grid with its display color. The two-argument constructor chains to the
 * three-argument one with white, so every item gets an explicit color; the field initializers are
 * always overwritten by the constructor.
 */
using System;
using System.Drawing;

namespace MonitoringManager
{
    [Serializable()]
    public class GridItem : IGridItem
    {
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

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
        
        /// <summary>
        /// GridItem("Load", "12%") is the same as GridItem("Load", "12%", Color.White).
        /// </summary>
        public GridItem(string _Name, string _Value): 
                this(_Name, _Value, System.Drawing.Color.White)
        {
        }

        private string m_Name = "";
        
        private string m_Value = "";
        
        private System.Drawing.Color m_Color = Color.White;
        
        public GridItem(string _Name, string _Value, System.Drawing.Color _Color)
        {
            try
            {
                m_Name = _Name;
                m_Value = _Value;
                m_Color = _Color;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
    }
}
