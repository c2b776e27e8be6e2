/*
 * A timestamped, colored text message tagged with an id, a source component and a monitoring kind.
 * The shorter constructors all chain to the five-argument one, filling in DateTime.Now at
 * construction time, white and Client for what they omit. No constructor sets IDComponent, so it
 * stays -1 until a caller assigns it. MonitoringRemoteObject keeps such messages in a list per
 * session and GetMessageWaiting hands them out once, then clears that list.
 */
using System;

namespace MonitoringManager
{
    [Serializable()]
    public class Message : IMessage
    {
        
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        
        public System.DateTime Time
        {
            get { return m_Time; }
            set { m_Time = value; }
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
        
        public int IDComponent
        {
            get { return m_IDComponent; }
            set { m_IDComponent = value; }
        }
        
        public MonitoringManager.MonitoringType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        
        /// <summary>
        /// Message(5, "Started") gets the current time, white and Client.
        /// </summary>
        public Message(int _ID, string _Message) : 
                this(_ID, System.DateTime.Now, _Message, System.Drawing.Color.White, MonitoringManager.MonitoringType.Client)
        {
        }
        
        public Message(int _ID, string _Message, MonitoringManager.MonitoringType _Type): 
                this(_ID, System.DateTime.Now, _Message, System.Drawing.Color.White, _Type)
        {
        }

        /// <summary>
        /// Time is taken from the caller here, which keeps an earlier event's timestamp instead of
        /// the time of construction.
        /// </summary>
        public Message(int _ID, System.DateTime _Time, string _Message, System.Drawing.Color _Color): 
                this(_ID, _Time, _Message, _Color, MonitoringManager.MonitoringType.Client)
        {
        }
        
        private int m_ID = -1;
        
        /// <summary>
        /// Stays -1 unless set through the property.
        /// </summary>
        private int m_IDComponent = -1;
        
        private System.Drawing.Color m_Color = System.Drawing.Color.White;

        private string m_Value = string.Empty;
        
        /// <summary>
        /// Every constructor chains to the five-argument one, which overwrites this value with the
        /// time it is given.
        /// </summary>
        private System.DateTime m_Time = System.DateTime.Now;
        
        private MonitoringManager.MonitoringType m_Type;
        
        public Message(int _ID, System.DateTime _Time, string _Message, System.Drawing.Color _Color, MonitoringManager.MonitoringType _Type)
        {
            try
            {
                m_ID = _ID;
                m_Time = _Time;
                m_Value = _Message;
                m_Color = _Color;
                m_Type = _Type;
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(MonitorManager.s_LogType, ex);
            }
        }
    }
}
