using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Convert timeline selection to a playlist.
    /// </summary>
    [TableDBName("NO_TABLE")]
    [Serializable]
    internal class TimelineConvertPlaylistArg : DataObjectBase<IDATimelineConvertPlaylistArg, TimelineConvertPlaylistArg>, IDATimelineConvertPlaylistArg
    {
        #region Binding attributes
        /// <summary>
        /// Binding of this properties with datax and dbx model.
        /// Key: Property name
        /// Elem1: DataXClassName
        /// Elem2: DataXElemName
        /// Elem3: DBColumnName
        /// Elem4: IsKey
        /// Elem5: access mode: no(0x3), ro(0x1), rw(0x2)
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Binding of this properties with table (TableName)
        /// Key: Property name
        /// Elem1: Column name
        /// Elem2: ColumnType
        /// Elem3: IsKey
        /// Elem4: IsIdentity
        /// Elem5: IsNullable
        /// Elem6: access mode: no(0x3), ro(0x1), rw(0x2)
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Table name w/o schema name.
        /// </summary>
        private static String s_TableName = String.Empty;
        #endregion Binding attributes

        #region Binding properties
        /// <summary>
        /// Static bindings are shared by every instance of this class.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion Binding properties

        #region Private attributes
        protected DataPrimitif<UInt16> m_PLayListId = new DataPrimitif<UInt16>();
        /// <summary>
        /// Timeline arguments.
        /// </summary>
        private IDATimelineArg m_TimelineArg;
        /// <summary>
        /// Delete original playlist.
        /// </summary>
        private bool m_DeleteOriginalPlaylist;
        /// <summary>
        /// Serial number distant of the parent segment.
        /// </summary>
        private UInt32 m_SerialNumberDistant;
        #endregion Private attributes

        #region Public attributes
        /// <summary>
        /// Playlist identifier.
        /// </summary>
        [FieldDBName(isKey=false, dbName="PLayListId", isEditable=false, isNullable=true, isPkIdentity=false, isReadOnly=false)]
        public DataPrimitif<UInt16> PLayListId { get { return m_PLayListId; } }
        /// <summary>
        /// Timeline arguments.
        /// </summary>
        public IDATimelineArg TimelineArg { get { return m_TimelineArg; } set { m_TimelineArg = value; } }
        /// <summary>
        /// Delete original playlist.
        /// </summary>
        public bool DeleteOriginalPlaylist { get { return m_DeleteOriginalPlaylist; } set { m_DeleteOriginalPlaylist = value; } }
        /// <summary>
        /// Serial number distant of the parent segment.
        /// </summary>
        public UInt32 SerialNumberDistant { get { return m_SerialNumberDistant; } set { m_SerialNumberDistant = value; } }
        #endregion Public attributes

        #region Contructor
        /// <summary>
        /// Constructor has to be without parameter to be erasable.
        /// </summary>
        public TimelineConvertPlaylistArg()
            : base()
        { }
        #endregion Contructor

        #region Internal method
        /// <summary>
        /// Return byte array of attributes.
        /// </summary>
        /// <returns>Attributes in byte</returns>
        public override byte[] ToByte()
        {
             // Attribute initialisation byte to byte
            UInt16 l_PLayListId = 0;
    
            // Layout: the nested timeline packet, then two bytes playlist id, one byte flag, four
            // bytes serial number.
            List<byte> l_ReturnedValue = new List<byte>();
            try
            {
                m_UnicodeFlag = new byte[] { 0x00 };
                // A null TimelineArg throws here and the catch returns an empty packet.
                l_ReturnedValue.AddRange(m_TimelineArg.ToByte());
                if (m_PLayListId.WasChanged)
                {
                    l_PLayListId = m_PLayListId.Value;
                }
                else
                {
                    // An unset playlist id is sent as zero.
                    l_PLayListId = 0;
                }
                l_ReturnedValue.AddRange(l_PLayListId.IPD_ToByteArray());
                // The flag goes out as 1 or 0.
                l_ReturnedValue.Add(Convert.ToByte(m_DeleteOriginalPlaylist));
                // Serial number is a plain UInt32 with no set-tracking, so it is always sent as
                // is.
                l_ReturnedValue.AddRange(m_SerialNumberDistant.IPD_ToByteArray());
            }
            catch (Exception l_Exception)
            {
                // Failure discards the whole packet, nested timeline bytes included.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exception);
                l_ReturnedValue.Clear();
            }
    
            return l_ReturnedValue.ToArray();
        }
    
        /// <summary>
        ///  Load attributes of the object.
        /// </summary>
        /// <param name="_byteData">Byte source data use for initialisation of attributes.</param>
        /// <returns>Counter of the byte source data.</returns>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        ///  Load attributes of the object.
        /// </summary>
        /// <param name="_startCounterSource">Counter in byte source data of start attribute.
        /// This parameters is incremented to next byte after the reading.</param>
        /// <param name="_byteData">Byte source data use for initialisation of attributes.</param>
        /// <returns>Counter of the byte source data.</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int l_Counter = _startCounterSource;
            // A new TimelineArg replaces any previous one, so a reference held elsewhere is not
            // updated.
            m_TimelineArg = new TimelineArg();
            // The nested timeline is read first, matching the write order, and its returned
            // counter gives where the playlist fields start.
            l_Counter = m_TimelineArg.FromByte(l_Counter, _byteData);
            // Unlike the other readers there is no try/catch here, so a short buffer throws out to
            // the caller instead of being logged.
            m_PLayListId.ForceValue = m_PLayListId.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1]); l_Counter += 2;
            // Any non-zero byte reads back as true.
            m_DeleteOriginalPlaylist = Convert.ToBoolean(_byteData[l_Counter]); l_Counter++;
            m_SerialNumberDistant = m_SerialNumberDistant.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1], _byteData[l_Counter + 2], _byteData[l_Counter + 3]); l_Counter += 4;
    
            // Seven bytes past the end of the nested timeline data.
            return l_Counter;
        }
        #endregion Internal method
    }
}
