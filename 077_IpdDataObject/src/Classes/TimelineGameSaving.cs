/*
 * Encodes and decodes a notification made of a user header and a counted list of per-clip loading
 * records, using a flat byte layout. TimelineGCNotify writes or reads Instance, NumUser, a
 * four-byte TicketUser and the count NbGC, then hands each record to TimelineGCInfo.
 * TimelineGCInfo reads or writes its own fields and returns the next offset. Decoding passes one
 * cursor through both classes, so records must be read in order and each must consume exactly its
 * own bytes. Both classes keep their binding maps and table name in static fields shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static RenlaNix.CConvert;
using System.ComponentModel;

namespace IpdDataObject.Classes
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Wire layout: Instance (1 byte), NumUser (1), TicketUser (4), NbGC (1), then NbGC
    /// TimelineGCInfo records; with two records that is 7 + 2 × (ClipLouthIdSize + 10) bytes.
    /// </summary>
    [Serializable()]
    public class TimelineGCNotify : DataObjectBase
    {
        [FieldDBName(false, "Instance", false, false, false, false, false)]
        public DataPrimitif<Byte> Instance
        {
            get { return m_Instance; }
        }
        [FieldDBName(false, "NumUser", false, false, false, false, false)]
        public DataPrimitif<Byte> NumUser
        {
            get { return m_NumUser; }
        }
        [FieldDBName(false, "TicketUser", false, false, false, false, false)]
        public DataPrimitif<UInt32> TicketUser
        {
            get { return m_TicketUser; }
        }

        [FieldDBName(true, "NbGC", false, false, false, true, true)]
        public DataPrimitif<Byte> NbGC
        {
            get { return m_NbGC; }
        }

        /// <summary>
        /// ToByte and FromByte both take the record count from NbGC, not from this array's length.
        /// A replacement array set here must have at least NbGC slots, because FromByte writes
        /// slots 0 to NbGC-1 into whichever array is current.
        /// </summary>
        public TimelineGCInfo[] GCInfo
        {
            get { return m_GCInfo; }
            set { m_GCInfo = value; }
        }


        /// <summary>
        /// The static backing fields make these maps per class rather than per instance, so a map
        /// set through one TimelineGCNotify is seen by all of them.
        /// </summary>
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        override internal Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }


        protected DataPrimitif<Byte> m_Instance = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_NumUser = new DataPrimitif<Byte>();
        protected DataPrimitif<uint> m_TicketUser = new DataPrimitif<uint>();

        protected DataPrimitif<Byte> m_NbGC = new DataPrimitif<Byte>();
        /// <summary>
        /// Ten preallocated slots start out null. A null among the first NbGC slots makes ToByte
        /// throw, which it catches, so it returns an empty array.
        /// </summary>
        TimelineGCInfo[] m_GCInfo = new TimelineGCInfo[10];

        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        public TimelineGCNotify()
            : base("TimelineGCNotify", 0, 0)
        {
            
        }

        #region byte array management
        /// <summary>
        /// Fields are appended in wire order. Any exception is logged and the partial buffer is
        /// cleared, so the caller gets an empty array rather than a truncated message.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> ByteArray = new List<byte>();
            try
            {
                uint _temp = 0;

                m_UnicodeFlag = new byte[1];

                ByteArray.Add(m_Instance.Value);
                ByteArray.Add(m_NumUser.Value);
                // An unchanged TicketUser is sent as 0 rather than its current Value.
                if (m_TicketUser.WasChanged)
                {
                    _temp = m_TicketUser.Value;
                }
                else
                {
                    _temp = 0;
                }
                ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(_temp));

                ByteArray.Add(m_NbGC.Value);
                // The loop bound is NbGC: with NbGC = 3 the first three slots are encoded. With
                // NbGC above 10 the index runs past the array, and the exception empties the
                // result.
                if (m_GCInfo.Length > 0)
                {
                    for (int i = 0; i < (byte)m_NbGC; i++)
                    {
                        ByteArray.AddRange(m_GCInfo[i].ToByte());
                    }
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
                ByteArray.Clear();
            }
            return ByteArray.ToArray();
        }

        /// <summary>
        /// Decodes from offset 0 and returns the offset just past the last byte consumed.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the offset after the last field read, so a caller can continue parsing from
        /// there. On any exception, for example data shorter than the layout, it logs and returns
        /// the data length, and fields already read keep their new values.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int _StartCounter = _StartCounterSource;
            try
            {
                m_UnicodeFlag = new byte[1];
                m_Instance.ForceValue = _ByteData[_StartCounter];
                _StartCounter++;

                m_NumUser.ForceValue = _ByteData[_StartCounter];
                _StartCounter++;

                 m_TicketUser.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                    );
                _StartCounter += 4;

                m_NbGC.ForceValue = _ByteData[_StartCounter];
                _StartCounter++;

                // Each record starts where the previous one ended, because the record's FromByte
                // returns the advanced cursor. A fresh TimelineGCInfo replaces each slot up to
                // NbGC, and slots beyond NbGC keep whatever they held before.
                if ((byte)m_NbGC > 0)
                {
                    for (int i = 0; i < (byte)m_NbGC; i++)
                    {
                        TimelineGCInfo gci = new TimelineGCInfo();
                        _StartCounter = gci.FromByte(_StartCounter, _ByteData);
                        m_GCInfo[i] = gci;
                    }
                }

            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
                _StartCounter = _ByteData.Length;
            }
            return _StartCounter;
        }
        #endregion
    }

    /// <summary>
    /// loop structure
    /// Louth ID of clip
    /// Loading percentage
    /// TC Out point
    /// </summary>
    [Serializable()]
    public class TimelineGCInfo : DataObjectBase
    {
        
        [FieldDBName(false, "LouthID", false, false, false, false, false)]
        public DataPrimitif<string> LouthID
        {
            get { return m_LouthID; }
        }
        [FieldDBName(false, "Percent", false, false, false, false, false)]
        public DataPrimitif<Byte> Percent
        {
            get { return m_Percent; }
        }
        [FieldDBName(false, "TCTypeTransmitted", false, false, false, false, false)]
        public DataPrimitif<Byte> TCTypeTransmitted
        {
            get { return m_TCTypeTransmitted; }
        }

        [FieldDBName(false, "TCOut", false, false, false, false, true)]
        public DataObject<TimeCode> TCOut
        {
            get { return m_TCOut; }
        }


        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        override internal Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }


        protected DataPrimitif<string> m_LouthID = new DataPrimitif<string>();
        protected DataPrimitif<Byte> m_Percent = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_TCTypeTransmitted = new DataPrimitif<Byte>();
        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();


        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        public TimelineGCInfo()
        : base("TimelineGCNotify", 0, 0)
        {
            
        }

        #region byte array management
        /// <summary>
        /// Record layout: LouthID (ClipLouthIdSize bytes), Percent (1), TCTypeTransmitted (1), then
        /// TCOut's bytes. FromByte expects the timecode to take 8 bytes, giving ClipLouthIdSize +
        /// 10 per record.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> ByteArray = new List<byte>();
            try
            {
                bool _isUnicode = false;

                m_UnicodeFlag = new byte[1];

                string _Temp = "";

                // An unchanged LouthID is encoded from an empty string rather than from its
                // current Value.
                if (m_LouthID.WasChanged)
                {
                    _Temp = m_LouthID.Value;
                }
                else
                {
                    _Temp = "";
                }
                ByteArray.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(_Temp, RenlaNix.CIPRemoteConstants.ClipLouthIdSize, out _isUnicode));

                ByteArray.Add(m_Percent.Value);
                ByteArray.Add(m_TCTypeTransmitted.Value);


                // When the wrapper is null, the bytes of TimeCode.Empty are written instead, so
                // the record still carries its timecode field.
                if (m_TCOut != null)
                {
                    ByteArray.AddRange(m_TCOut.Value.ToByte());
                }
                else
                {
                    ByteArray.AddRange(TimeCode.Empty.ToByte());
                }



            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
                ByteArray.Clear();
            }
            return ByteArray.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Reads one record and returns the cursor after it; TimelineGCNotify.FromByte uses that
        /// cursor as the start of the next record.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int _StartCounter = _StartCounterSource;
            try
            {
                m_UnicodeFlag = new byte[1];
           
                // The id is decoded from the eight bytes at the cursor with the Unicode argument
                // false. The cursor then moves by ClipLouthIdSize, the width ToByte passes for
                // this field.
                m_LouthID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(
                    false
                    , _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                    , _ByteData[_StartCounter + 4]
                    , _ByteData[_StartCounter + 5]
                    , _ByteData[_StartCounter + 6]
                    , _ByteData[_StartCounter + 7]
                    );
                _StartCounter+=RenlaNix.CIPRemoteConstants.ClipLouthIdSize;

                m_Percent.ForceValue = _ByteData[_StartCounter];
                _StartCounter++;

                m_TCTypeTransmitted.ForceValue = _ByteData[_StartCounter];
                _StartCounter++;
                
                // A new TimeCode is assigned first so the eight bytes are decoded into a fresh
                // instance. The cursor then advances a fixed 8 bytes.
                m_TCOut.ForceValue = new TimeCode();
                m_TCOut.Value.FromByte(
                     _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                    , _ByteData[_StartCounter + 4]
                    , _ByteData[_StartCounter + 5]
                    , _ByteData[_StartCounter + 6]
                    , _ByteData[_StartCounter + 7]
                    );
                _StartCounter += 8;

            }
            catch (Exception ex)
            {
                // Returning the data length affects TimelineGCNotify's loop: every later record
                // then starts past the end, fails on its first read and also returns the data
                // length. The loop therefore still runs all NbGC iterations, storing records whose
                // fields were not read.
                global::Log.CLog.Log.AddException(m_LogType, ex);
                _StartCounter = _ByteData.Length;
            }
            return _StartCounter;
        }
        #endregion
    }
}
