/*
 * Holds one command a monitored component offers: its value kind, an owning id, a command number,
 * an optional row number with row data, and the text shown for it. Grid.AddCommand and
 * List.AddCommand build it with the four-argument constructor, so NumRow stays -1 until a caller
 * sets it together with RowData. Clone copies type, ids, row number and description through the
 * five-argument constructor.
 */
using System;

namespace MonitoringManager
{
    [Serializable()]
    public class Command : ICommand
    {
        
        public ValueType Type
        {
            get { return m_Type; }
        }
        
        public int ID
        {
            get { return m_ID; }
        }
        
        public int NumCommand
        {
            get { return m_NumCommand; }
        }
        
        public int NumRow
        {
            get { return m_NumRow; }
            set { m_NumRow = value; }
        }
        
        public string[] RowData
        {
            get { return m_RowData; }
            set { m_RowData = value; }
        }
        
        public string Description
        {
            get { return m_Description; }
        }
        
        private int m_ID = -1;
        
        /// <summary>
        /// -1 marks a command that is not tied to a row; only the five-argument constructor or the
        /// setter changes it.
        /// </summary>
        private int m_NumRow = -1;
        
        private int m_NumCommand = -1;
        
        private string m_Description = string.Empty;
        
        /// <summary>
        /// Has no initializer, so it is null until a caller assigns RowData.
        /// </summary>
        private string[] m_RowData;
        
        private MonitoringManager.ValueType m_Type;
        
        
        public Command(MonitoringManager.ValueType _Type, int _ID, int _NumCommand, string _Description)
        {
            try
            {
                m_Type = _Type;
                m_ID = _ID;
                m_NumCommand = _NumCommand;
                m_Description = _Description;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        public Command(MonitoringManager.ValueType _Type, int _ID, int _NumCommand, int _NumRow, string _Description)
        {
            try
            {
                m_Type = _Type;
                m_ID = _ID;
                m_NumCommand = _NumCommand;
                m_NumRow = _NumRow;
                m_Description = _Description;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
        
        /// <summary>
        /// Returns Description, so a command turned into text reads as its description.
        /// </summary>
        public override string ToString()
        {
            return m_Description;
        }
        
        /// <summary>
        /// RowData is not passed to the constructor, so the copy starts with RowData null even when
        /// the source has row data; set it again on the clone if it is needed.
        /// </summary>
        public object Clone()
        {
            Command ret;
            ret = new Command(m_Type, m_ID, m_NumCommand, m_NumRow, m_Description);
            return ret;
        }
    }
}
