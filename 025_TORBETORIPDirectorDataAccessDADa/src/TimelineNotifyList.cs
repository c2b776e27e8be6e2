using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Liste de timelines notifications
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    internal class TimelineNotifyList : DataObjectBase<IDATimelineNotifyList, TimelineNotifyList>, IDATimelineNotifyList
    {

        /// <summary>
        /// Overide du pointeur de binding
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return m_PropertiesStaticBining; }
            set { m_PropertiesStaticBining = value; }
        }
        /// <summary>
        /// Static, so every TimelineNotifyList shares one property binding table, which the
        /// instance accessors read and replace.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> m_PropertiesStaticBining = null;

        /// <summary>
        /// Overide du pointeur de binding
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return m_DBPropertiesStaticBining; }
            set { m_DBPropertiesStaticBining = value; }
        }
        private static Dictionary<string, DataObjectBaseBinding> m_DBPropertiesStaticBining = null;


        /// <summary>
        /// Overide du pointeur de binding
        /// </summary>
        public override string TableName
        {
            get { return m_TableStaticBining; }
            set { m_TableStaticBining = value; }
        }
        private static string m_TableStaticBining = string.Empty;

        /// <summary>
        /// constructeur par défaut
        /// </summary>
        public TimelineNotifyList(): base("TimelineNotify", 0, 0)
        {
            
        }

        /// <summary>
        /// Liste de notification-timeline
        /// </summary>
        public List<IDATimelineNotify> TLNotifications
        {
            get { return m_TLNotifications; }
            set { m_TLNotifications = value; }
        }
        List<IDATimelineNotify> m_TLNotifications;


        #region Methodes virtuelles

        /// <summary>
        /// Sérialisation binaire en tableau de byte
        /// </summary>
        /// <returns>la structure en byte</returns>
        public override byte[] ToByte()
        {
            // Returns null rather than an empty array, so callers that serialize this list must
            // check for null before using the result.
            return null;
        }


        /// <summary>
        /// Dé-sérialisation binaire
        /// </summary>
        /// <param name="_ByteData">la structure en byte</param>
        /// <returns>la nouvelle position après lecture des bytes</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Dé-sérialisation binaire en prenant en compte la position de départ
        /// </summary>
        /// <param name="_StartCounterSource">position du pointeur de 'buffer' (>= 0)</param>
        /// <param name="_ByteData">la structure en byte</param>
        /// <returns>la nouvelle position après lecture des bytes</returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int pointeurBuff = _StartCounterSource;

            try
            {
                m_TLNotifications = new List<IDATimelineNotify>();
                // The loop runs while at least two bytes remain from the pointer, so a single
                // trailing byte is never handed to a notification decoder.
                while (pointeurBuff < _ByteData.Length - 1)
                {
                    IDATimelineNotify _Notification = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDATimelineNotify("FromByte");
                    // Each notification reports where it stopped, and the next one starts from
                    // there, so the list relies on every decoder returning an advanced position.
                    pointeurBuff = _Notification.FromByte(pointeurBuff, _ByteData);
                    m_TLNotifications.Add(_Notification);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On any failure the pointer jumps to the end of the buffer, so a caller resuming
                // from the returned position reads nothing more; notifications decoded before the
                // failure stay in the list.
                pointeurBuff = _ByteData.Length;
            }
            return pointeurBuff;
        }


        #endregion

    }
}
