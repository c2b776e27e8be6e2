/*
 * Converts four record types to and from flat byte arrays: TakeInfo, a fixed block of four bytes
 * and two 16-bit values; TakeInfos, six TakeInfo slots; ConfigHardware; and ConfigStandard. Each
 * ToByte appends fields in a fixed order, and the matching FromByte reads them back in that order
 * from a start offset. FromByte returns the offset just past the last byte consumed, so a caller
 * can chain several objects over one buffer. TakeInfos, ConfigHardware and ConfigStandard write or
 * read only the fields whose bits are set in the inherited m_FieldSelector, so writer and reader
 * must use the same selector for the bytes to line up. Exceptions are logged, not thrown: a failed
 * read returns the buffer length, and a failed write returns the bytes gathered so far (TakeInfo,
 * TakeInfos) or an empty array (ConfigHardware, ConfigStandard).
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    #region TakeInfo
    /// <summary>
    /// Uses a fixed layout with no selector: Cnl, CnlCheck, EffectTypeVideo and EffectTypeAudio as
    /// single bytes, then EffectDurVideo and EffectDurAudio as 16-bit values. FromByte reads two
    /// bytes per duration, so a record is eight bytes. The base constructor gets 0 where TakeInfos
    /// and ConfigHardware, which each read one selector byte, pass 1, and ConfigStandard, which
    /// reads four, passes 4.
    /// </summary>
    [Serializable()]
    public class TakeInfo : DataObjectBase,  IEquatable<TakeInfo>
    {
        #region Binding
        /// <summary>
        /// The binding maps and the table name are kept in static fields, so one set is shared by
        /// every TakeInfo, and assigning through any instance changes it for all of them. Each
        /// class in this file declares its own statics, so the four types never share maps.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }


        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region properties
        /// <summary>
        /// These getters hand back the wrapper held in the matching m_ field. FromByte assigns
        /// ForceValue through the getters, so decoded values land on those stored wrappers.
        /// </summary>
        [FieldDBName()]
        public DataPrimitif<Byte> Cnl
        {
            get { return m_Cnl; }
        }

        [FieldDBName()]
        public DataPrimitif<Byte> CnlCheck
        {
            get { return m_CnlCheck; }
        }

        [FieldDBName()]
        public DataPrimitif<Byte> EffectTypeVideo
        {
            get { return m_EffectTypeVideo; }
        }

        [FieldDBName()]
        public DataPrimitif<Byte> EffectTypeAudio
        {
            get { return m_EffectTypeAudio; }
        }

        [FieldDBName()]
        public DataPrimitif<Int16> EffectDurVideo
        {
            get { return m_EffectDurVideo; }
        }

        [FieldDBName()]
        public DataPrimitif<Int16> EffectDurAudio
        {
            get { return m_EffectDurAudio; }
        }
        #endregion

        #region private members
        /// <summary>
        /// Each wrapper is created along with the object and is not replaced anywhere in this
        /// class, so references handed out by the getters keep pointing at the live value.
        /// </summary>
        protected DataPrimitif<Byte> m_Cnl = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_CnlCheck = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_EffectTypeVideo = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_EffectTypeAudio = new DataPrimitif<Byte>();
        protected DataPrimitif<Int16> m_EffectDurVideo = new DataPrimitif<Int16>();
        protected DataPrimitif<Int16> m_EffectDurAudio = new DataPrimitif<Int16>();
        #endregion
        //************************************************************************
        public TakeInfo()
            : base("TakeInfo", 0,0)
        {
        }

        //************************************************************************
        public override Byte[] ToByte()
        {
            // Writes the fields in exactly the order FromByte reads them. Reordering either side
            // breaks the round trip without any error being raised.
            List<Byte> arrayList = new List<byte>();
            try
            {
                arrayList.Add(Cnl.Value);
                arrayList.Add(CnlCheck.Value);
                arrayList.Add(EffectTypeVideo.Value);
                arrayList.Add(EffectTypeAudio.Value);
                // The byte order of the two duration bytes is up to Converter. FromByte decodes
                // them with Converter.ByteArrayToInt16, so both directions must keep using that
                // converter pair.
                foreach (Byte b in Converter.Int16ToByteArray(EffectDurVideo.Value))
                    arrayList.Add(b);
                foreach (Byte b in Converter.Int16ToByteArray((Int16)EffectDurAudio))
                    arrayList.Add(b);

            }
            catch (Exception _Exception)
            {
                // The exception is logged and the bytes gathered so far are still returned. Unlike
                // in ConfigHardware and ConfigStandard, the list is not cleared, so a caller can
                // get a short record.
                CLog.Log.AddException(m_LogType, _Exception);
            }
            return arrayList.ToArray();
        }

        //************************************************************************
        public override int FromByte(params Byte[] _ByteData)
        {
            // Decodes from the start of the buffer. On success it returns 8, the number of bytes
            // consumed.
            return FromByte(0, _ByteData);
        }

        //************************************************************************
        public override int FromByte(int _StartCounterSource, params Byte[] _ByteData)
        {
            // _Counter walks the buffer from the given offset, and each field advances it by its
            // size. For example, start 10 returns 18, which is where the next object begins.
            int _Counter = _StartCounterSource;
            try
            {
                Cnl.ForceValue = _ByteData[_Counter]; _Counter++;
                CnlCheck.ForceValue = _ByteData[_Counter]; _Counter++;
                EffectTypeVideo.ForceValue = _ByteData[_Counter]; _Counter++;
                EffectTypeAudio.ForceValue = _ByteData[_Counter]; _Counter++;
                // Each 16-bit value takes the next two bytes as a pair. If the buffer is shorter
                // than start plus eight, an index fails here or earlier and control lands in the
                // catch.
                EffectDurVideo.ForceValue = Converter.ByteArrayToInt16(_ByteData[_Counter + 0], _ByteData[_Counter + 1]); _Counter += 2;
                EffectDurAudio.ForceValue = Converter.ByteArrayToInt16(_ByteData[_Counter + 0], _ByteData[_Counter + 1]); _Counter += 2;
             }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
                // Returns the end of the buffer instead of the partial offset. Fields assigned
                // before the failure keep their new values.
                _Counter = _ByteData.Length;
            }
            return _Counter;
        }
        //****************************************************************************
        public bool Equals(TakeInfo other)
        {
            // Delegates to the object overload, so typed and untyped comparison always agree. What
            // counts as equal is defined by that overload, not here.
            return Equals((object)other);
        }

        #region static members
        /// <summary>
        /// These start null and change only through the Binding property setters of this class.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts as an empty string until the TableName setter assigns it.
        /// </summary>
        private static string s_TableName = "";
        #endregion
    }
    #endregion


    #region class TakeInfos
    /// <summary>
    /// Holds six TakeInfo slots and serializes only those picked by the first selector byte, with
    /// bit 0 for slot 0 up to bit 5 for slot 5. Each picked slot contributes its bytes in slot
    /// order, with no slot number in the stream.
    /// </summary>
    [Serializable()]
    public class TakeInfos : DataObjectBase
    {
        #region Binding
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }


        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion
        #region properties
        /// <summary>
        /// The getter returns the array itself, so callers can change slot contents or replace
        /// individual DataObject entries directly.
        /// </summary>
        [FieldDBName()]
        public DataObject<TakeInfo>[] TakeInfoList
        {
            get { return m_TakeInfoList; }
        }
        #endregion
        #region private members
        /// <summary>
        /// ToByte and FromByte build a one-byte mask with Convert.ToByte(1 &lt;&lt; i), which
        /// throws OverflowException at i = 8. This array therefore cannot grow past eight slots
        /// unless that mask code changes too.
        /// </summary>
        protected DataObject<TakeInfo>[] m_TakeInfoList = new DataObject<TakeInfo>[6];
        #endregion

        /// <summary>
        /// Passes 1 to the base constructor, and ToByte and FromByte read exactly one selector
        /// byte.
        /// </summary>
        public TakeInfos()
            : base("TakeInfos",1,0)
        {
            // Fills every slot so that no array entry is null when the loops below index it.
            for (Byte i = 0; i < m_TakeInfoList.Length; ++i)
                m_TakeInfoList[i] = new DataObject<TakeInfo>();

        }
        //************************************************************************
        public override Byte[] ToByte()
        {
            List<Byte> arrayList = new List<byte>();
            try
            {
                int i;

                Byte _FieldMask;
                Byte _ByteMask;
                // Only the first selector byte is consulted. Bits 6 and 7 have no slot and are
                // ignored.
                _FieldMask = m_FieldSelector[0];

                for (i = 0; i < TakeInfoList.Length; i++)
                {
                    _ByteMask = 1;
                    // Builds the mask for slot i. For example, i = 3 gives 1 << 3 = 0x08.
                    _ByteMask = Convert.ToByte(_ByteMask << i);
                    // For example, selector 0x05 passes bits 0 and 2, so slots 0 and 2 are written
                    // one after the other, 16 bytes in all; skipped slot 1 leaves no gap.
                    if ((_ByteMask & _FieldMask) != 0x00)
                    {
                        // TakeInfo.ToByte catches its own errors, so a failing slot adds whatever
                        // it produced and the loop goes on to the next selected slot.
                        arrayList.AddRange(TakeInfoList[i].Value.ToByte());
                    }
                }
            }
            catch (Exception _Exception)
            {
                // An exception that reaches here stops the loop. Bytes from slots already written
                // stay in the returned array.
                CLog.Log.AddException(m_LogType, _Exception);
            }
            return arrayList.ToArray();
        }

        //************************************************************************
        public override int FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        //************************************************************************
        public override int FromByte(int _StartCounterSource, params Byte[] _ByteData)
        {
            int _Counter = _StartCounterSource;
            try
            {
                int i;

                Byte _FieldMask;
                Byte _ByteMask;
                // The reader must use the same selector as the writer, because the stream carries
                // no slot numbers. With 0x05 it reads eight bytes into slot 0 and the next eight
                // into slot 2.
                _FieldMask = m_FieldSelector[0];

                for (i = 0; i < TakeInfoList.Length; i++)
                {
                    _ByteMask = 1;
                    _ByteMask = Convert.ToByte(_ByteMask << i);
                    if ((_ByteMask & _FieldMask) != 0x00)
                    {
                        // The offset returned by one slot becomes the start of the next. If a slot
                        // fails it returns the buffer length, so later selected slots start past
                        // the end, fail their own reads and log again.
                        _Counter = TakeInfoList[i].Value.FromByte(_Counter, _ByteData);

                    }
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
                // As in TakeInfo, a failure reports the end of the buffer as the next position.
                _Counter = _ByteData.Length;
            }
            return _Counter;
        }

        #region static members
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        #endregion
    }
    #endregion


    #region class ConfigHardware
    /// <summary>
    /// Eight fields are gated by one selector byte, most significant bit first: 0x80 is
    /// KeyMixRelease, down to 0x01 for HctType. With all bits set a record is 11 bytes: seven
    /// single bytes plus the four-byte SerialNumber.
    /// </summary>
    [Serializable()]
    public class ConfigHardware : DataObjectBase,  IEquatable<ConfigHardware>
    {
        #region Binding
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }


        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return ConfigHardware.s_TableName; }
            set { ConfigHardware.s_TableName = value; }
        }
        #endregion
        #region properties
        [FieldDBName()]
        public DataPrimitif<byte> KeyMixRelease
        {
            get { return m_KeyMixRelease; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> VideoCodecVersion
        {
            get { return m_VideoCodecVersion; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> NbCodecChannel
        {
            get { return m_NbCodecChannel; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> AudioCodecVersion
        {
            get { return m_AudioCodecVersion; }
        }
        [FieldDBName()]
        public DataPrimitif<UInt32> SerialNumber
        {
            get { return m_SerialNumber; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> DskDisconnected
        {
            get { return m_DskDisconnected; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> IOType
        {
            get { return m_IOType; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> HctType
        {
            get { return m_HctType; }
        }
        #endregion
        #region private members
        protected DataPrimitif<byte> m_KeyMixRelease = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoCodecVersion = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NbCodecChannel = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_AudioCodecVersion = new DataPrimitif<byte>();
        /// <summary>
        /// SerialNumber is unsigned but is written and read through Int32 conversions. In the
        /// default unchecked context the casts keep all 32 bits, so values above Int32.MaxValue
        /// come back unchanged.
        /// </summary>
        protected DataPrimitif<UInt32> m_SerialNumber = new DataPrimitif<UInt32>();
        protected DataPrimitif<byte> m_DskDisconnected = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_IOType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_HctType = new DataPrimitif<byte>();
        #endregion

        //********************************************************************************
        public ConfigHardware()
            : base("ConfigHardware", 1,0)
        {
        }

        //*********************ToByte***************************************************
        public override Byte[] ToByte()
        {
            List<Byte> arrayList = new List<byte>();
            try
            {
                // The selector byte is widened to int only for the mask tests. The order of the
                // tests fixes the order of the fields in the output.
                int index = Convert.ToInt32(m_FieldSelector[0]);
                // For example, selector 0x88 writes KeyMixRelease and then the four SerialNumber
                // bytes, five bytes in total.
                if ((index & 0x80) != 0)
                    arrayList.Add(m_KeyMixRelease.Value);
                if ((index & 0x40) != 0)
                    arrayList.Add(m_VideoCodecVersion.Value);
                if ((index & 0x20) != 0)
                    arrayList.Add(m_NbCodecChannel.Value);
                if ((index & 0x10) != 0)
                    arrayList.Add(m_AudioCodecVersion.Value);
                if ((index & 0x08) != 0)
                    arrayList.AddRange(Converter.Int32ToByteArray((int)m_SerialNumber.Value));
                if ((index & 0x04) != 0)
                    arrayList.Add(m_DskDisconnected.Value);
                if ((index & 0x02) != 0)
                    arrayList.Add(m_IOType.Value);
                if ((index & 0x01) != 0)
                    arrayList.Add(m_HctType.Value);
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
                // A failure discards everything gathered, so the caller gets an empty array rather
                // than a truncated record.
                arrayList.Clear();
            }
            return arrayList.ToArray();
        }

        //********************************************************************************
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        //********************************************************************************
        public override int FromByte(int _StartCounterSource, params byte[] _ByteData)
        {
            int _Counter = _StartCounterSource;
            try
            {
                // Reads back in the same bit order as ToByte. With 0x88 the first byte goes to
                // KeyMixRelease and the next four to SerialNumber, and the method returns start +
                // 5.
                int index = Convert.ToInt32(m_FieldSelector[0]);
                if ((index & 0x80) != 0)
                {
                    m_KeyMixRelease.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x40) != 0)
                {
                    m_VideoCodecVersion.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x20) != 0)
                {
                    m_NbCodecChannel.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x10) != 0)
                {
                    m_AudioCodecVersion.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x08) != 0)
                {
                    // The four bytes are handed to Converter in buffer order, and the cast to
                    // UInt32 restores the unsigned value that ToByte wrote as an int.
                    m_SerialNumber.ForceValue = (UInt32)Converter.ByteArrayToInt32(
                        _ByteData[_Counter + 0],
                        _ByteData[_Counter + 1],
                        _ByteData[_Counter + 2],
                        _ByteData[_Counter + 3]);
                    _Counter += 4;
                }
                if ((index & 0x04) != 0)
                {
                    m_DskDisconnected.ForceValue = _ByteData[_Counter];
                    _Counter += 1;
                }
                if ((index & 0x02) != 0)
                {
                    m_IOType.ForceValue = _ByteData[_Counter];
                    _Counter += 1;
                }
                if ((index & 0x01) != 0)
                {
                    m_HctType.ForceValue = _ByteData[_Counter];
                    _Counter += 1;
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
                // On any failure, such as a buffer shorter than the selected fields need, the
                // return value jumps to the buffer length. Fields decoded before the failure stay
                // set.
                _Counter = _ByteData.Length;
            }
            return _Counter;
        }

        //****************************************************************************
        public bool Equals(ConfigHardware other)
        {
            // Delegates to the object overload, so both forms of comparison give the same result.
            return Equals((object)other);
        }

        #region static members
        /// <summary>
        /// These statics belong to ConfigHardware alone and start null or empty until the Binding
        /// setters assign them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        #endregion
    }
    #endregion

    #region class ConfigStandard
    /// <summary>
    /// Nineteen fields are gated by a 32-bit selector built from the four m_FieldSelector bytes.
    /// Bits 31 down to 13 map to the fields in declaration order, and bits 12 to 0 select nothing.
    /// With all nineteen bits set a record is 29 bytes: eight single bytes, seven 16-bit values,
    /// three more single bytes and the four-byte LoadTable.
    /// </summary>
    [Serializable()]
    public class ConfigStandard : DataObjectBase,  IEquatable<ConfigStandard>
    {
        #region Binding
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }


        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion
        #region properties
        [FieldDBName()]
        public DataPrimitif<byte> Bitmap
        {
            get { return m_Bitmap; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> AspectRatio
        {
            get { return m_AspectRatio; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> FrameSyncMode
        {
            get { return m_FrameSyncMode; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> VideoReferenceType
        {
            get { return m_VideoReferenceType; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> StdNTSC
        {
            get { return m_StdNTSC; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> ClipCapacity
        {
            get { return m_ClipCapacity; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> OperationalDiskSize
        {
            get { return m_OperationalDiskSize; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> BitRate
        {
            get { return m_BitRate; }
        }
        [FieldDBName()]
        public DataPrimitif<UInt16> RequestedComp
        {
            get { return m_RequestedComp; }
        }
        [FieldDBName()]
        public DataPrimitif<UInt16> DiskBlockSize
        {
            get { return m_DiskBlockSize; }
        }
        [FieldDBName()]
        public DataPrimitif<UInt16> MinLumaTbl
        {
            get { return m_MinLumaTbl; }
        }
        [FieldDBName()]
        public DataPrimitif<UInt16> MinChromaTbl
        {
            get { return m_MinChromaTbl; }
        }
        [FieldDBName()]
        public DataPrimitif<Int16> HPhase
        {
            get { return m_HPhase; }
        }
        [FieldDBName()]
        public DataPrimitif<Int16> VPhase
        {
            get { return m_VPhase; }
        }
        [FieldDBName()]
        public DataPrimitif<UInt16> GuardBand
        {
            get { return m_GuardBand; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> LipSync
        {
            get { return m_LipSync; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> Headroom
        {
            get { return m_Headroom; }
        }
        [FieldDBName()]
        public DataPrimitif<byte> DbSize
        {
            get { return m_DbSize; }
        }
        [FieldDBName()]
        public DataPrimitif<UInt32> LoadTable
        {
            get { return m_LoadTable; }
        }
        #endregion
        #region private members
        protected DataPrimitif<byte> m_Bitmap = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_AspectRatio = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FrameSyncMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoReferenceType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_StdNTSC = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_ClipCapacity = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_OperationalDiskSize = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_BitRate = new DataPrimitif<byte>();
        /// <summary>
        /// The UInt16 fields are written through an Int16 cast and read back with a UInt16 cast. In
        /// the default unchecked context this keeps the bit pattern; for example, 65535 is written
        /// as -1 and read back as 65535.
        /// </summary>
        protected DataPrimitif<UInt16> m_RequestedComp = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_DiskBlockSize = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_MinLumaTbl = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_MinChromaTbl = new DataPrimitif<UInt16>();
        /// <summary>
        /// HPhase and VPhase are signed, so FromByte assigns them without a cast.
        /// </summary>
        protected DataPrimitif<Int16> m_HPhase = new DataPrimitif<Int16>();
        protected DataPrimitif<Int16> m_VPhase = new DataPrimitif<Int16>();
        protected DataPrimitif<UInt16> m_GuardBand = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_LipSync = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Headroom = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_DbSize = new DataPrimitif<byte>();
        protected DataPrimitif<UInt32> m_LoadTable = new DataPrimitif<UInt32>();

        #endregion

        //********************************************************************************
        public ConfigStandard()
            : base("ConfigStandard", 4, 0)
        {
        }
        /// <summary>
        /// Serializes only the selected fields, in fixed bit order from Bitmap to LoadTable,
        /// mirroring FromByte field for field.
        /// </summary>
        public override Byte[] ToByte()
        {
            List<Byte> arrayList = new List<byte>();
            try
            {
                // The four selector bytes are combined into one int through Converter, so
                // Converter's byte order decides which selector byte holds the Bitmap bit. ToByte
                // and FromByte make the same call, so they agree with each other.
                int index = Converter.ByteArrayToInt32(m_FieldSelector[0], m_FieldSelector[1], m_FieldSelector[2], m_FieldSelector[3]);
                // For example, a selector value of 0x80802000 writes Bitmap (1 byte),
                // RequestedComp (2 bytes) and LoadTable (4 bytes), seven bytes in that order.
                if ((index & 0x80000000) != 0)
                    arrayList.Add(m_Bitmap.Value);
                if ((index & 0x40000000) != 0)
                    arrayList.Add(m_AspectRatio.Value);
                if ((index & 0x20000000) != 0)
                    arrayList.Add(m_FrameSyncMode.Value);
                if ((index & 0x10000000) != 0)
                    arrayList.Add(m_VideoReferenceType.Value);
                if ((index & 0x08000000) != 0)
                    arrayList.Add(m_StdNTSC.Value);
                if ((index & 0x04000000) != 0)
                    arrayList.Add(m_ClipCapacity.Value);
                if ((index & 0x02000000) != 0)
                    arrayList.Add(m_OperationalDiskSize.Value);
                if ((index & 0x01000000) != 0)
                    arrayList.Add(m_BitRate.Value);
                // Each 16-bit field adds two bytes, in the same order that ByteArrayToInt16 reads
                // them back in FromByte.
                if ((index & 0x00800000) != 0)
                    arrayList.AddRange(Converter.Int16ToByteArray((Int16)m_RequestedComp.Value));
                if ((index & 0x00400000) != 0)
                    arrayList.AddRange(Converter.Int16ToByteArray((Int16)m_DiskBlockSize.Value));
                if ((index & 0x00200000) != 0)
                    arrayList.AddRange(Converter.Int16ToByteArray((Int16)m_MinLumaTbl.Value));
                if ((index & 0x00100000) != 0)
                    arrayList.AddRange(Converter.Int16ToByteArray((Int16)m_MinChromaTbl.Value));
                if ((index & 0x00080000) != 0)
                    arrayList.AddRange(Converter.Int16ToByteArray((Int16)m_HPhase.Value));
                if ((index & 0x00040000) != 0)
                    arrayList.AddRange(Converter.Int16ToByteArray((Int16)m_VPhase.Value));
                if ((index & 0x00020000) != 0)
                    arrayList.AddRange(Converter.Int16ToByteArray((Int16)m_GuardBand.Value));
                if ((index & 0x00010000) != 0)
                    arrayList.Add(m_LipSync.Value);
                if ((index & 0x00008000) != 0)
                    arrayList.Add(m_Headroom.Value);
                if ((index & 0x00004000) !=0)
                    arrayList.Add(m_DbSize.Value);
                // LoadTable is written through an Int32 cast, and the matching read casts it back
                // to UInt32.
                if ((index & 0x00002000) !=0)
                    arrayList.AddRange(Converter.Int32ToByteArray((int)m_LoadTable.Value));
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
                // As in ConfigHardware, a failure returns an empty array.
                arrayList.Clear();
            }
            return arrayList.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            // Decodes from offset 0 and returns the number of bytes consumed, 29 when every field
            // is selected.
            return FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource, params byte[] _ByteData)
        {
            int _Counter = _StartCounterSource;
            try
            {
                // The selector must be decoded exactly as ToByte does, since the stream holds only
                // the selected fields back to back.
                int index = Converter.ByteArrayToInt32(m_FieldSelector[0], m_FieldSelector[1], m_FieldSelector[2], m_FieldSelector[3]);
                if ((index & 0x80000000) != 0)
                {
                    m_Bitmap.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x40000000) != 0)
                {
                    m_AspectRatio.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x20000000) != 0)
                {
                    m_FrameSyncMode.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x10000000) != 0)
                {
                    m_VideoReferenceType.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x08000000) != 0)
                {
                    m_StdNTSC.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x04000000) != 0)
                {
                    m_ClipCapacity.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x02000000) != 0)
                {
                    m_OperationalDiskSize.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x01000000) != 0)
                {
                    m_BitRate.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x00800000) != 0)
                {
                    // Each 16-bit field consumes two bytes starting at the current counter, then
                    // moves the counter on by two.
                    m_RequestedComp.ForceValue = (UInt16)Converter.ByteArrayToInt16(
                        _ByteData[_Counter + 0],
                        _ByteData[_Counter + 1]);
                    _Counter += 2;
                }
                if ((index & 0x00400000) != 0)
                {
                    m_DiskBlockSize.ForceValue = (UInt16)Converter.ByteArrayToInt16(
                        _ByteData[_Counter + 0],
                        _ByteData[_Counter + 1]);
                    _Counter += 2;
                }
                if ((index & 0x00200000) != 0)
                {
                    m_MinLumaTbl.ForceValue = (UInt16)Converter.ByteArrayToInt16(
                        _ByteData[_Counter + 0],
                        _ByteData[_Counter + 1]);
                    _Counter += 2;
                }
                if ((index & 0x00100000) != 0)
                {
                    m_MinChromaTbl.ForceValue = (UInt16)Converter.ByteArrayToInt16(
                        _ByteData[_Counter + 0],
                        _ByteData[_Counter + 1]);
                    _Counter += 2;
                }
                if ((index & 0x00080000) != 0)
                {
                    // The signed phase values come straight from ByteArrayToInt16 with no cast.
                    m_HPhase.ForceValue =Converter.ByteArrayToInt16(
                        _ByteData[_Counter + 0],
                        _ByteData[_Counter + 1]);
                    _Counter += 2;
                }
                if ((index & 0x00040000) != 0)
                {
                    m_VPhase.ForceValue =Converter.ByteArrayToInt16(
                        _ByteData[_Counter + 0],
                        _ByteData[_Counter + 1]);
                    _Counter += 2;
                }
                if ((index & 0x00020000) != 0)
                {
                    m_GuardBand.ForceValue = (UInt16)Converter.ByteArrayToInt16(
                        _ByteData[_Counter + 0],
                        _ByteData[_Counter + 1]);
                    _Counter += 2;
                }
                if ((index & 0x00010000) != 0)
                {
                    m_LipSync.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x00008000) != 0)
                {
                    m_Headroom.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x00004000) != 0)
                {
                    m_DbSize.ForceValue = _ByteData[_Counter];
                    _Counter++;
                }
                if ((index & 0x00002000) != 0)
                {
                    // LoadTable, the last field, takes four bytes. With all nineteen bits set the
                    // counter ends at start + 29.
                    m_LoadTable.ForceValue = (UInt32)Converter.ByteArrayToInt32(
                        _ByteData[_Counter + 0],
                        _ByteData[_Counter + 1],
                        _ByteData[_Counter + 2],
                        _ByteData[_Counter + 3]);
                    _Counter += 4;
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
                // On failure the buffer length is returned. Fields read before the exception keep
                // their decoded values.
                _Counter = _ByteData.Length;
            }
            return _Counter;
        }

        //****************************************************************************
        public bool Equals(ConfigStandard other)
        {
            // Delegates to the object overload, so equality is whatever that overload defines.
            return Equals((object)other);
        }

        #region static members
        /// <summary>
        /// These statics belong to ConfigStandard alone, separate from the other three classes'
        /// maps and table name.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        #endregion
    }
    #endregion
}
