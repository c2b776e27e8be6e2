using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Configuration timeline.
    /// </summary>
    [TableDBName("NO_TABLE")]
    [Serializable]
    internal class TimelineConfigArg : DataObjectBase<IDATimelineConfigArg, TimelineConfigArg>, IDATimelineConfigArg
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
        /// These bindings are static, so setting them from one instance changes them for every
        /// instance of this class.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion Binding properties

        #region Private attributes
        /// <summary>
        /// TimeLine Version on the server
        /// </summary>
        protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();
        /// <summary>
        /// Number of track.
        /// </summary>
        protected DataPrimitif<UInt16> m_NumberOfTracks = new DataPrimitif<UInt16>();
        /// <summary>
        /// Configuration of the audio TL.
        /// 0:disabled
        /// 1:enabled
        /// </summary>
        protected DataPrimitif<byte> m_ConfigAudio = new DataPrimitif<byte>();
        /// <summary>
        /// Mode of the TL.
        /// 0:Mono
        /// 1:Stereo
        /// 2:Mixer
        /// 3:SDI
        /// </summary>
        protected DataPrimitif<byte> m_Mode = new DataPrimitif<byte>();
        /// <summary>
        /// Number of TL.
        /// </summary>
        protected DataPrimitif<byte> m_NumTimeline = new DataPrimitif<byte>();
        /// <summary>
        /// Display Player with black screen not black marker (New Feature V2)
        /// </summary>
        protected DataPrimitif<byte> m_PrvWithBlackScreen = new DataPrimitif<byte>();
        /// <summary>
        /// Bitmap command for the player.
        /// </summary>
        protected DataPrimitif<Int16> m_BitmapCmdPlayer = new DataPrimitif<Int16>();
        /// <summary>
        /// Guard band.
        /// </summary>
        protected DataPrimitif<UInt32> m_GuardBand = new DataPrimitif<UInt32>();
        /// <summary>
        /// First id LSM.
        /// </summary>
        protected DataPrimitif<Int16> m_BaseIdLsm = new DataPrimitif<Int16>();
        /// <summary>
        /// Base camera number (0x80 for secondary camera).
        /// </summary>
        protected DataPrimitif<byte> m_BaseCamera = new DataPrimitif<byte>();
        /// <summary>
        /// Networking number of machine (base number + 1).
        /// </summary>
        protected DataPrimitif<byte> m_BaseNumMachine = new DataPrimitif<byte>();
        /// <summary>
        /// Number of user.
        /// </summary>
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        /// <summary>
        /// State of play.
        /// True if play, or false.
        /// </summary>
        protected DataPrimitif<bool> m_Play = new DataPrimitif<bool>();
        /// <summary>
        /// N value for the speed of the play.
        /// </summary>
        protected DataPrimitif<Int16> m_PlaySpeedN = new DataPrimitif<short>();
        /// <summary>
        /// D value for speed of the play.
        /// </summary>
        protected DataPrimitif<UInt16> m_PlaySpeedD = new DataPrimitif<UInt16>();
        /// <summary>
        /// Channel of the editor.
        /// </summary>
        protected DataPrimitif<byte> m_EditorChannel = new DataPrimitif<byte>();
        /// <summary>
        /// Channel of the player.
        /// </summary>
        protected DataPrimitif<byte> m_PlayerChannel = new DataPrimitif<byte>();
        /// <summary>
        /// Mode of browse.
        ///  0: Disabled (DV only)
        ///  1: HDV only
        ///  3: All modes
        /// </summary>
        protected DataPrimitif<byte> m_BrowseMode = new DataPrimitif<byte>();
        #endregion Private attributes

        #region Public attributes
        #region Option
        /// <summary>
        /// TimeLine Version on the server
        /// </summary>
        [FieldDBName(isKey = false, dbName="TLVersion", isEditable = false, isNullable = false, isPkIdentity = false, isReadOnly = false)]
        public DataPrimitif<byte> TLVersion { get { return m_TLVersion; } }
        /// <summary>
        /// Number of track.
        /// </summary>
        [FieldDBName(isKey = false, dbName="NumberOfTracks")]
        public DataPrimitif<UInt16> NumberOfTracks { get { return m_NumberOfTracks; } }
        /// <summary>
        /// Configuration of the audio TL.
        /// 0:disabled
        /// 1:enabled
        /// </summary>
        [FieldDBName(isKey = false, dbName="ConfigAudio")]
        public DataPrimitif<byte> ConfigAudio { get { return m_ConfigAudio; } }
        /// <summary>
        /// Mode of the TL.
        /// 0:Mono
        /// 1:Stereo
        /// 2:Mixer
        /// 3:SDI
        /// </summary>
        [FieldDBName(isKey = false, dbName="Mode")]
        public DataPrimitif<byte> Mode { get { return m_Mode; } }
        /// <summary>
        /// Number of TL.
        /// </summary>
        [FieldDBName(isKey = false, dbName="NumTimeline")]
        public DataPrimitif<byte> NumTimeline { get { return m_NumTimeline; } }
        /// <summary>
        /// Display Player with black screen not black marker (New Feature V2)
        /// </summary>
        [FieldDBName(isKey = false, dbName="PrvWithBlackScreen")]
        public DataPrimitif<byte> PrvWithBlackScreen { get { return m_PrvWithBlackScreen; } }
        /// <summary>
        /// Bitmap command for the player.
        /// </summary>
        [FieldDBName(isKey = false, dbName="BitmapCmdPlayer")]
        public DataPrimitif<Int16> BitmapCmdPlayer { get { return m_BitmapCmdPlayer; } }
        /// <summary>
        /// Guard band.
        /// </summary>
        [FieldDBName(isKey = false, dbName="GuardBand")]
        public DataPrimitif<UInt32> GuardBand { get { return m_GuardBand; } }
        /// <summary>
        /// First id LSM.
        /// </summary>
        [FieldDBName(isKey = false, dbName="BaseIdLsm")]
        public DataPrimitif<Int16> BaseIdLsm { get { return m_BaseIdLsm; } }
        /// <summary>
        /// Base camera number (0x80 for secondary camera).
        /// </summary>
        [FieldDBName(isKey = false, dbName="BaseCamera")]
        public DataPrimitif<byte> BaseCamera { get { return m_BaseCamera; } }
        /// <summary>
        /// Networking number of machine (base number + 1).
        /// </summary>
        [FieldDBName(isKey = false, dbName="BaseNumMachine")]
        public DataPrimitif<byte> BaseNumMachine { get { return m_BaseNumMachine; } }
        /// <summary>
        /// Number of user.
        /// </summary>
        [FieldDBName(isKey = false, dbName="NumUser")]
        public DataPrimitif<byte> NumUser { get { return m_NumUser; } }
        /// <summary>
        /// State of play.
        /// True if play, or false.
        /// </summary>
        [FieldDBName(isKey = false, dbName="Play")]
        public DataPrimitif<Boolean> Play { get { return m_Play; } }
        /// <summary>
        /// N value for the speed of the play.
        /// </summary>
        [FieldDBName(isKey = false, dbName="PlaySpeedN")]
        public DataPrimitif<Int16> PlaySpeedN { get { return m_PlaySpeedN; } }
        /// <summary>
        /// D value for speed of the play.
        /// </summary>
        [FieldDBName(isKey = false, dbName="PlaySpeedD")]
        public DataPrimitif<UInt16> PlaySpeedD { get { return m_PlaySpeedD; } }
        /// <summary>
        /// Channel of the editor.
        /// </summary>
        [FieldDBName(isKey = false, dbName="EditorChannel")]
        public DataPrimitif<byte> EditorChannel { get { return m_EditorChannel; } }
        /// <summary>
        /// Channel of the player.
        /// </summary>
        [FieldDBName(isKey = false, dbName="PlayerChannel")]
        public DataPrimitif<byte> PlayerChannel { get { return m_PlayerChannel; } }
        /// <summary>
        /// Mode of browse.
        ///  0: Disabled (DV only)
        ///  1: HDV only
        ///  3: All modes
        /// </summary>
        [FieldDBName(isKey = false, dbName="BrowseMode")]
        public DataPrimitif<byte> BrowseMode { get { return m_BrowseMode; } }
        #endregion Option
        #endregion Public attributes

        #region Contructor
        /// <summary>
        /// Constructor has to be without parameter to be erasable.
        /// </summary>
        public TimelineConfigArg()
            : base("TimelineConfigArg")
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
            UInt16 l_NumberOfTracks = 0;
            Int16 l_Int16 = 0;
            UInt32 l_UInt32 = 0;
            byte l_Byte;

            // No base fields precede this packet; the layout is fixed at 26 bytes:
            // 1,2,1,1,1,1,2,4,2,1,1,1,1,2,2,1,1,1 in the order written below.
            List<byte> l_ReturnedValue = new List<byte>();
            try
            {
                // The flag is reset to a single zero byte before writing.
                m_UnicodeFlag = new byte[] { 0x00 };
                // Each unset field is sent as zero, so zero on the wire means either "unset" or an
                // explicit zero.
                if (m_TLVersion.WasChanged)
                {
                    l_Byte = m_TLVersion.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
                if (m_NumberOfTracks.WasChanged)
                {
                    l_NumberOfTracks = m_NumberOfTracks.Value;
                }
                else
                {
                    l_NumberOfTracks = 0;
                }
                // Two bytes for the track count.
                l_ReturnedValue.AddRange(l_NumberOfTracks.IPD_ToByteArray());
                if (m_ConfigAudio.WasChanged)
                {
                    l_Byte = m_ConfigAudio.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
                if (m_Mode.WasChanged)
                {
                    l_Byte = m_Mode.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
                if (m_NumTimeline.WasChanged)
                {
                    l_Byte = m_NumTimeline.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
                if (m_PrvWithBlackScreen.WasChanged)
                {
                    l_Byte = m_PrvWithBlackScreen.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
                if (m_BitmapCmdPlayer.WasChanged)
                {
                    l_Int16 = m_BitmapCmdPlayer.Value;
                }
                else
                {
                    l_Int16 = 0;
                }
                // Two bytes, signed.
                l_ReturnedValue.AddRange(l_Int16.IPD_ToByteArray());
                if (m_GuardBand.WasChanged)
                {
                    l_UInt32 = m_GuardBand.Value;
                }
                else
                {
                    l_UInt32 = 0;
                }
                // Four bytes for the guard band.
                l_ReturnedValue.AddRange(l_UInt32.IPD_ToByteArray());
                if (m_BaseIdLsm.WasChanged)
                {
                    l_Int16 = m_BaseIdLsm.Value;
                }
                else
                {
                    l_Int16 = 0;
                }
                // BaseIdLsm reuses the signed 16-bit scratch value, two bytes.
                l_ReturnedValue.AddRange(l_Int16.IPD_ToByteArray());
                if (m_BaseCamera.WasChanged)
                {
                    l_Byte = m_BaseCamera.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
                if (m_BaseNumMachine.WasChanged)
                {
                    l_Byte = m_BaseNumMachine.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
                if (m_NumUser.WasChanged)
                {
                    l_Byte = m_NumUser.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
                // Play has no WasChanged check; the cast converts the primitive directly, and the
                // bool goes out as one byte, 1 or 0.
                l_ReturnedValue.Add(Convert.ToByte((bool)m_Play));
                if (m_PlaySpeedN.WasChanged)
                {
                    l_Int16 = m_PlaySpeedN.Value;
                }
                else
                {
                    l_Int16 = 0;
                }
                l_ReturnedValue.AddRange(l_Int16.IPD_ToByteArray());
                if (m_PlaySpeedD.WasChanged)
                {
                    // PlaySpeedD reuses the unsigned 16-bit track-count variable only as scratch
                    // space; two bytes.
                    l_NumberOfTracks = m_PlaySpeedD.Value;
                }
                else
                {
                    l_NumberOfTracks = 0;
                }
                l_ReturnedValue.AddRange(l_NumberOfTracks.IPD_ToByteArray());
                if (m_EditorChannel.WasChanged)
                {
                    l_Byte = m_EditorChannel.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
                if (m_PlayerChannel.WasChanged)
                {
                    l_Byte = m_PlayerChannel.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
                if (m_BrowseMode.WasChanged)
                {
                    l_Byte = m_BrowseMode.Value;
                }
                else
                {
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
            }
            catch (Exception l_Exception)
            {
                // Any failure yields an empty array, never a partial packet.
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
            // The read order and widths must stay in step with ToByte; inserting or resizing a
            // field here shifts every later field.
            Int32 l_Counter = _startCounterSource;
            try
            {
                // Values are loaded through ForceValue, set regardless of WasChanged, unlike the
                // write path.
                m_TLVersion.ForceValue = _byteData[l_Counter]; l_Counter++;
                m_NumberOfTracks.ForceValue = m_NumberOfTracks.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1]); l_Counter += 2;
                m_ConfigAudio.ForceValue = _byteData[l_Counter]; l_Counter++;
                m_Mode.ForceValue = _byteData[l_Counter]; l_Counter++;
                m_NumTimeline.ForceValue = _byteData[l_Counter]; l_Counter++;
                m_PrvWithBlackScreen.ForceValue = _byteData[l_Counter]; l_Counter++;
                m_BitmapCmdPlayer.ForceValue = m_BitmapCmdPlayer.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1]); l_Counter += 2;
                m_GuardBand.ForceValue = m_GuardBand.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1], _byteData[l_Counter + 2], _byteData[l_Counter + 3]); l_Counter += 4;
                // BaseIdLsm is reached through the property rather than the field, which returns
                // the same instance.
                BaseIdLsm.ForceValue = BaseIdLsm.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1]); l_Counter += 2;
                m_BaseCamera.ForceValue = _byteData[l_Counter]; l_Counter++;
                m_BaseNumMachine.ForceValue = _byteData[l_Counter]; l_Counter++;
                m_NumUser.ForceValue = _byteData[l_Counter]; l_Counter++;
                // Any non-zero byte reads back as true.
                m_Play.ForceValue = Convert.ToBoolean(_byteData[l_Counter]); l_Counter++;
                m_PlaySpeedN.ForceValue = m_PlaySpeedN.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1]); l_Counter += 2;
                m_PlaySpeedD.ForceValue = m_PlaySpeedD.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1]); l_Counter += 2;
                m_EditorChannel.ForceValue = _byteData[l_Counter]; l_Counter++;
                m_PlayerChannel.ForceValue = _byteData[l_Counter]; l_Counter++;
                m_BrowseMode.ForceValue = _byteData[l_Counter]; l_Counter++;
            }
            catch (Exception l_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exception);
                // On a short buffer the counter jumps to the end; fields read before the failure
                // keep their new values.
                l_Counter = _byteData.Length;
            }
            return l_Counter;
        }
        #endregion Internal method
    }
}
