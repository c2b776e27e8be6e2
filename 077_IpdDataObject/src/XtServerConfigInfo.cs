/*
 * XtServerConfigInfo holds one server configuration: an ID, a name and seven unsigned integer
 * settings, plus a Storage reference that is never serialized. It packs them into a fixed binary
 * record. The record is a 4-byte ConfigId, then XtConfigNameSize bytes of name, then seven 4-byte
 * values, so it is 32 + XtConfigNameSize bytes long. XtServerConfigList holds exactly ConfigNumber
 * (16) of these records and serializes them back to back by calling each item's ToByte or
 * FromByte. Because each FromByte returns the offset where the next record starts, the list can
 * chain the reads. For this chaining to work, the layout in ToByte and FromByte must stay
 * identical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenlaNix;
using static RenlaNix.CConvert;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    #region XtServerConfigInfo definition
    /// <summary>
    /// Definition of a XtServerConfigInfo
    /// </summary>
    [Serializable]
    public class XtServerConfigInfo : DataObjectBase, IEquatable<XtServerConfigInfo>
    {
        /// <summary>
        /// Define a target configuration
        /// </summary>
        [Serializable]
        public enum eXtServerConfigInfo
        {
            /// <summary>
            /// Each member has an explicit value, so the numbers 1 to 13 do not depend on the order
            /// of declaration. Several members, such as cfgVideoResolution and cfgAspectRatio, have
            /// no field of the same name in this class.
            /// </summary>
            cfgConfigId = 1,
            cfgConfigName = 2,
            cfgCodecType = 3,
            cfgBitRate = 4,
            cfgNbRecorders = 5,
            cfgNbPlayers = 6,
            cfgNbMonosPerChannel = 7,
            cfgVideoResolution = 8,
            cfgAspectRatio = 9,
            cfgVideoStandard = 10,
            cfgAudioFormat = 11,
            cfgNumberAudioChannelPerVideo = 12,
            cfgAudioStatus = 13
        }
        
        #region Properties
        /// <summary>
        /// Static, so the bindings and the table name are shared by every XtServerConfigInfo and
        /// are separate from those of XtServerConfigList.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static string s_TableName = "";
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #region members

        /// <summary>
        /// Each serialized field carries the attribute with its default arguments. The Storage
        /// property below has no attribute.
        /// </summary>
        [FieldDBName()]
        public DataPrimitif<uint> ConfigId { get { return m_ConfigId; } }
        [FieldDBName()]
        public DataPrimitif<string> ConfigName { get { return m_ConfigName; } }
        [FieldDBName()]
        public DataPrimitif<uint> CodecType { get { return m_CodecType; } }
        [FieldDBName()]
        public DataPrimitif<uint> BitRate { get { return m_BitRate; } }
        [FieldDBName()]
        public DataPrimitif<uint> NbRecorders { get { return m_NbRecorders; } }
        [FieldDBName()]
        public DataPrimitif<uint> NbPlayers { get { return m_NbPlayers; } }
        [FieldDBName()]
        public DataPrimitif<uint> NbMonosPerChannel { get { return m_NbMonosPerChannel; } }
        [FieldDBName()]
        public DataPrimitif<uint> XTServerVideoStandard { get { return m_XTServerVideoStandard; } }
        [FieldDBName()]
        public DataPrimitif<uint> AudioMode { get { return m_AudioMode; } }
        /// <summary>
        /// Storage is not part of the byte layout. Init sets it to null, and ToByte and FromByte
        /// never touch it.
        /// </summary>
        public Storage Storage { get { return m_Storage; } set { m_Storage = value; } }
        /// <summary>
        /// These nine fields, in this order, are the only data ToByte writes and FromByte reads.
        /// </summary>
        protected DataPrimitif<uint> m_ConfigId = new DataPrimitif<uint>();
        protected DataPrimitif<string> m_ConfigName = new DataPrimitif<string>();
        protected DataPrimitif<uint> m_CodecType = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_BitRate = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_NbRecorders = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_NbPlayers = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_NbMonosPerChannel = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_XTServerVideoStandard = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_AudioMode = new DataPrimitif<uint>();
        private Storage m_Storage;

        #endregion members

        #endregion Properties

        #region constructors
        /// <summary>
        /// Calls Init so a new object starts with defined values: zeros and an empty name.
        /// </summary>
        public XtServerConfigInfo() : base("XtServerConfigInfo", 0, 0)
        {
            this.Init();
        }

        #endregion constructors

        /// <summary>
        /// Gives every serialized field a starting value, so ToByte on a fresh object writes zeros,
        /// a name produced from an empty string, and more zeros.
        /// </summary>
        private void Init()
        {
            m_Storage = null;
            m_ConfigId.Value = 0;
            m_ConfigName.Value = "";
            m_CodecType.Value = 0;
            m_BitRate.Value = 0;
            m_NbRecorders.Value = 0;
            m_NbPlayers.Value = 0;
            m_NbMonosPerChannel.Value = 0;
            m_XTServerVideoStandard.Value = 0;
            m_AudioMode.Value = 0;
        }
        #region Binary method implementation
        /// <summary>
        /// Writes ConfigId, then the name, then CodecType, BitRate, NbRecorders, NbPlayers,
        /// NbMonosPerChannel, XTServerVideoStandard and AudioMode. FromByte reads them back in
        /// exactly this order.
        /// </summary>
        public override Byte[] ToByte()
        {
            List<Byte> l_ByteList = new List<byte>();
            // The name conversion reports truncation through this flag. Nothing reads the flag
            // afterwards.
            bool l_IsTruncated = false;

            try
            {
                l_ByteList.AddRange(Converter.UInt32ToByteArray(this.m_ConfigId.Value));
                // FromByte takes exactly XtConfigNameSize bytes for the name, so this conversion
                // must give that many bytes for the offsets of the later fields to line up.
                l_ByteList.AddRange(Converter.StringToByteArray(this.m_ConfigName.Value, RenlaNix.CIPRemoteConstants.XtConfigNameSize, out l_IsTruncated));
                l_ByteList.AddRange(Converter.UInt32ToByteArray(this.m_CodecType.Value));
                l_ByteList.AddRange(Converter.UInt32ToByteArray(this.m_BitRate.Value));
                l_ByteList.AddRange(Converter.UInt32ToByteArray(this.m_NbRecorders.Value));
                l_ByteList.AddRange(Converter.UInt32ToByteArray(this.m_NbPlayers.Value));
                l_ByteList.AddRange(Converter.UInt32ToByteArray(this.m_NbMonosPerChannel.Value));
                l_ByteList.AddRange(Converter.UInt32ToByteArray(this.m_XTServerVideoStandard.Value));
                l_ByteList.AddRange(Converter.UInt32ToByteArray(this.m_AudioMode.Value));
            }
            catch (Exception l_Exception)
            {
                // The exception is only logged, so the array returned holds the fields written
                // before the failure.
                CLog.Log.AddException(m_LogType, l_Exception);
            }
            return l_ByteList.ToArray();
        }
        /// <summary>
        /// Reads from offset 0 and returns the offset just past this record.
        /// </summary>
        public override int FromByte(params byte[] _ByteData) { return this.FromByte(0, _ByteData); }
        /// <summary>
        /// Reads by index from the current position and then advances by each field's width.
        /// Example with a name size N: ConfigId takes bytes 0 to 3, the name takes 4 to 3+N,
        /// CodecType starts at 4+N, and the method returns 32+N.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_CurrentCounter = _StartCounterSource;
            try
            {
                this.m_ConfigId.ForceValue = Converter.ByteArrayToUInt32(_ByteData[l_CurrentCounter], _ByteData[l_CurrentCounter + 1], _ByteData[l_CurrentCounter + 2],
                                                         _ByteData[l_CurrentCounter + 3]);
                l_CurrentCounter += 4;

                // The name bytes are copied into a buffer of exactly the name size before
                // conversion, so the string conversion sees only this field's bytes.
                Byte[] l_ConfigName = new Byte[RenlaNix.CIPRemoteConstants.XtConfigNameSize];
                Int32 l_Counter = 0;
                // l_Counter indexes the local buffer from 0, while i walks the source array from
                // the current offset.
                for (int i = l_CurrentCounter; i < l_CurrentCounter + RenlaNix.CIPRemoteConstants.XtConfigNameSize; i++)
                {
                    l_ConfigName[l_Counter] = _ByteData[i];
                    l_Counter++;
                }
                // The name is set through Value, while every numeric field is set through
                // ForceValue.
                this.m_ConfigName.Value = Converter.ByteArrayToString(false, l_ConfigName);
                l_CurrentCounter += RenlaNix.CIPRemoteConstants.XtConfigNameSize;

                this.m_CodecType.ForceValue = Converter.ByteArrayToUInt32(_ByteData[l_CurrentCounter], _ByteData[l_CurrentCounter + 1], _ByteData[l_CurrentCounter + 2], _ByteData[l_CurrentCounter + 3]);
                l_CurrentCounter += 4;
                this.m_BitRate.ForceValue = Converter.ByteArrayToUInt32(_ByteData[l_CurrentCounter], _ByteData[l_CurrentCounter + 1], _ByteData[l_CurrentCounter + 2], _ByteData[l_CurrentCounter + 3]);
                l_CurrentCounter += 4;
                this.m_NbRecorders.ForceValue = Converter.ByteArrayToUInt32(_ByteData[l_CurrentCounter], _ByteData[l_CurrentCounter + 1], _ByteData[l_CurrentCounter + 2], _ByteData[l_CurrentCounter + 3]);
                l_CurrentCounter += 4;
                this.m_NbPlayers.ForceValue = Converter.ByteArrayToUInt32(_ByteData[l_CurrentCounter], _ByteData[l_CurrentCounter + 1], _ByteData[l_CurrentCounter + 2], _ByteData[l_CurrentCounter + 3]);
                l_CurrentCounter += 4;
                this.m_NbMonosPerChannel.ForceValue = Converter.ByteArrayToUInt32(_ByteData[l_CurrentCounter], _ByteData[l_CurrentCounter + 1], _ByteData[l_CurrentCounter + 2], _ByteData[l_CurrentCounter + 3]);
                l_CurrentCounter += 4;
                this.m_XTServerVideoStandard.ForceValue = Converter.ByteArrayToUInt32(_ByteData[l_CurrentCounter], _ByteData[l_CurrentCounter + 1], _ByteData[l_CurrentCounter + 2], _ByteData[l_CurrentCounter + 3]);
                l_CurrentCounter += 4;
                this.m_AudioMode.ForceValue = Converter.ByteArrayToUInt32(_ByteData[l_CurrentCounter], _ByteData[l_CurrentCounter + 1], _ByteData[l_CurrentCounter + 2], _ByteData[l_CurrentCounter + 3]);
                l_CurrentCounter += 4;
            }
            catch (Exception l_Exception)
            {
                CLog.Log.AddException(m_LogType, l_Exception);
                // Any index error from a short buffer moves the counter to the end of the array.
                // Fields read before the failure keep their new values.
                l_CurrentCounter = _ByteData.Length;
            }
            return l_CurrentCounter;
        }

        #endregion Binary method implementation

        #region Specific Methods
         #region IEquatable<XtServerConfigInfo> Members
        /// <summary>
        /// retCode is never changed, so this returns false for every argument, including the
        /// instance itself.
        /// </summary>
        public bool Equals(XtServerConfigInfo other)
        {
            bool retCode = false;         
            return retCode;
        }
        #endregion IEquatable<XtServerConfigInfo> Members

        #endregion Specific Methods
    }
#endregion XtServerConfigInfo definition


    #region XtServerConfigList
    /// <summary>
    /// XtServer configuration list 
    /// </summary>
    [Serializable]
    public class XtServerConfigList : DataObjectBase
    {

        #region Properties
        /// <summary>
        /// These statics belong to XtServerConfigList alone and do not share state with
        /// XtServerConfigInfo.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static string s_TableName = "";
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #region members
        /// <summary>
        /// The getter returns the internal array itself, so a caller can replace or change its
        /// elements in place.
        /// </summary>
        [FieldDBName()]
        public DataObject<XtServerConfigInfo>[] XtServerConfigLst { get { return this.m_XtServerConfigList; } }

        /// <summary>
        /// The array length is fixed by ConfigNumber. Because ConfigNumber is a constant, it is
        /// available when this field initializer runs.
        /// </summary>
        protected DataObject<XtServerConfigInfo>[] m_XtServerConfigList = new DataObject<XtServerConfigInfo>[ConfigNumber];
        #endregion members

        /// <summary>
        /// Sets the array size, so the list always serializes exactly 16 records. The loops below
        /// use the array's Length, which equals this value.
        /// </summary>
        public const int ConfigNumber = 16;
        #endregion Properties

        #region construction
        /// <summary>
        /// Fills each slot with a new DataObject wrapper, because ToByte and FromByte read every
        /// slot's Value without a null check.
        /// </summary>
        public XtServerConfigList()
            : base("XtServerConfigList", 0, 0)
        {
            try
            {
                for (int i = 0; i < ConfigNumber; i++)
                {
                    this.m_XtServerConfigList[i] = new DataObject<XtServerConfigInfo>();
                }
            }
            catch (Exception l_Exception)
            {
                CLog.Log.AddException(m_LogType, l_Exception);
            }
        }

        #endregion

        #region Binary method implementation
        /// <summary>
        /// Concatenates the records in array order, so the output is 16 × (32 + N) bytes for a name
        /// size N.
        /// </summary>
        public override byte[] ToByte()
        {
            List<Byte> l_RetByteList = new List<byte>();

            try
            {
                for (int i = 0; i < this.m_XtServerConfigList.Length; i++)
                {
                    l_RetByteList.AddRange(this.m_XtServerConfigList[i].Value.ToByte());
                }

            }
            catch (Exception l_Exception)
            {
                CLog.Log.AddException(m_LogType, l_Exception);
                // Unlike the single-item ToByte, a failure here discards everything written so far
                // and returns an empty array.
                l_RetByteList.Clear();
            }
            return l_RetByteList.ToArray();
        }
        public override int FromByte(params byte[] _ByteData) { return this.FromByte(0, _ByteData); }
        /// <summary>
        /// Each item's FromByte returns the offset where the next item starts. Example with name
        /// size N, starting at 0: items begin at 0, 32+N, 2 × (32+N) and so on, and the method
        /// returns 16 × (32+N).
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_CurrentCounter = _StartCounterSource;
            try
            {
                for (int i = 0; i < this.m_XtServerConfigList.Length; i++)
                {
                    // An item that fails returns the array length. Every later item then starts at
                    // the end of the buffer and fails too, logging its own exception and keeping
                    // its earlier values.
                    l_CurrentCounter = this.m_XtServerConfigList[i].Value.FromByte(l_CurrentCounter, _ByteData);
                }
            }
            catch (Exception l_Exception)
            {
                // An exception raised here rather than inside an item, for example from a slot
                // with no Value, is logged. The method then returns the offset reached before that
                // slot.
                CLog.Log.AddException(m_LogType, l_Exception);
            }

            return l_CurrentCounter;
        }
        #endregion Binary method implementation
    }
#endregion XtServerConfigList  
}
