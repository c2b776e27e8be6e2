/*
 * Parses a byte buffer holding TimelineNotify records back to back into a list, handing each
 * record the cursor left by the previous one. Serializing the list is not supported: ToByte
 * returns null.
 */
namespace IpdDataObject
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class TimelineNotifyList : DataObjectBase
    {
        /// <summary>
        /// Static, so these binding caches and the table name are shared by every
        /// TimelineNotifyList but kept apart from TimelineNotify's own.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        private static string s_TableName = "";

        #region Variables membres
        private List<TimelineNotify> m_TLNotifications;
        #endregion

        #region Constructeurs
        public TimelineNotifyList()
            : base("TimelineNotify", 0, 0)
        { }
        #endregion

        #region Accesseurs

        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return TimelineNotifyList.s_PropertiesBinding; }
            set { TimelineNotifyList.s_PropertiesBinding = value; }
        }

        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TimelineNotifyList.s_DBPropertiesBinding; }
            set { TimelineNotifyList.s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return TimelineNotifyList.s_TableName; }
            set { TimelineNotifyList.s_TableName = value; }
        }

        /// <summary>
        /// List of timelines notifications
        /// </summary>
        public List<TimelineNotify> TLNotifications
        {
            get
            {
                return this.m_TLNotifications;
            }
            set
            {
                this.m_TLNotifications = value;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// No use
        /// </summary>
        /// <returns>No result</returns>
        public override byte[] ToByte()
        {
           // Always null, not an empty array, so callers need to check the result before using it
           // as bytes.
           return null;
        }

        /// <summary>
        /// Transformation des données d'un flux d'octet dans l'objet
        /// </summary>
        /// <param name="_ByteData">Flux d'octet des informations de la notification</param>
        /// <returns></returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData); ;
        }

        /// <summary>
        /// Transformation des données d'un flux d'octet dans l'objet
        /// </summary>
        /// <param name="_StartCounterSource">Pointeur vers le flux source d'octet</param>
        /// <param name="_ByteData">Flux d'octet des informations de la notification</param>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int retour = _StartCounterSource;
            try
            {
                // A new list is created on each call, so notifications from an earlier parse are
                // dropped.
                m_TLNotifications = new List<TimelineNotify>();

                // The loop runs while at least two bytes remain from retour, so a single trailing
                // byte is ignored. An empty buffer yields an empty list and the start position is
                // returned.
                while (retour < _ByteData.Length - 1)
                {
                    TimelineNotify newnotif = new TimelineNotify();

                    // Parse errors inside TimelineNotify are caught there and reported as the
                    // buffer length, so a truncated last record is still added, partly filled, and
                    // ends the loop. A version byte of 255 returns -1; the next pass then fails at
                    // index -1, which also ends the loop after both objects are added.
                    retour = newnotif.FromByte(retour, _ByteData);

                    m_TLNotifications.Add(newnotif);
                }
            }
            catch (Exception Ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, Ex);

                retour = _ByteData.Length;
            }
            return retour;
        }
        #endregion
    }
}
