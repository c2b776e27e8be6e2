/*
 * Holds a tag placed on a timeline and converts part of it to and from a 42-byte layout:
 * StructVersion (1), IRQIn (4), Offset (4), Type (1) and Param (32). SerialNum, TimelineNum,
 * TrackNum and TimelineID carry FieldDBName attributes but are not in the byte layout, and
 * ExtendedType is only an object slot. Unlike the argument classes, ToByte writes each Value
 * directly without checking WasChanged. The property bindings and the table name are static and
 * shared by all instances.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("TimeLineTag")]
    public class TimelineTag : DataObjectBase
    {
        /// <summary>
        /// Fixed length of the Param block; TimelineTagArg uses the same constant, so both layouts
        /// agree on 32 bytes.
        /// </summary>
        public static readonly byte TAG_MAX_PARAM_SIZE = 32;

        #region Properties
        #region static members: binding, table name
        /// <summary>
        /// Statics behind the overrides below: setting PropertiesBinding, DBPropertiesBinding or
        /// TableName through any instance changes it for every TimelineTag, and both bindings start
        /// as null.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static string s_TableName = "";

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

        [FieldDBName(false, "StructVersion", false, false, false, false, false)]
        public DataPrimitif<byte> StructVersion
        {
            get { return m_StructVersion; }
        }

        [FieldDBName(true, "SerialNum", true, true, false, false, true)]
        public DataPrimitif<int> SerialNum
        {
            get { return m_SerialNum; }
        }

        [FieldDBName(true, "TimelineNum", true, true, false, false, true)]
        public DataPrimitif<ushort> TimelineNum
        {
            get { return m_TimelineNum; }
        }

        [FieldDBName(true, "TrackNum", true, true, false, false, true)]
        public DataPrimitif<ushort> TrackNum
        {
            get { return m_TrackNum; }
        }

        [FieldDBName(true, "IRQIn", true, true, false, false, true)]
        public DataPrimitif<uint> IRQIn
        {
            get { return m_IRQIn; }
        }

        [FieldDBName(true, "Offset", true, true, false, false, true)]
        public DataPrimitif<int> Offset
        {
            get { return m_Offset; }
        }

        [FieldDBName(true, "Type", true, true, false, false, false)]
        public DataPrimitif<byte> Type
        {
            get { return m_Type; }
        }

        [FieldDBName(true, "TimelineID", false, true, false, false, true)]
        public DataPrimitif<int> TimelineID
        {
            get { return m_TimelineID; }
        }

        /// <summary>
        /// The setter can replace the buffer with an array of any length; ToByte writes whatever
        /// array is held, but FromByte always fills 32 entries, so an array shorter than that makes
        /// parsing fail.
        /// </summary>
        public byte[] Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

        public object ExtendedType
        {
            get { return m_ExtendedType; }
            set { m_ExtendedType = value; }
        }
        

        #endregion
        #region Members
        protected DataPrimitif<byte> m_StructVersion = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_SerialNum = new DataPrimitif<int>();
        protected DataPrimitif<ushort> m_TimelineNum = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_TrackNum = new DataPrimitif<ushort>();
        protected DataPrimitif<uint> m_IRQIn = new DataPrimitif<uint>();
        protected DataPrimitif<int> m_Offset = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_TimelineID = new DataPrimitif<int>();
        /// <summary>
        /// Starts as 32 zero bytes, so a new tag serializes a full-width parameter block.
        /// </summary>
        private byte[] m_Param = new byte[TAG_MAX_PARAM_SIZE];

        private object m_ExtendedType;
        #endregion
        #region Constructors

        public TimelineTag()
            : base("TimelineTag", 0, 0)
        {
        }
        #endregion
        #region Methods

        public override byte[] ToByte()
        {
            List<byte> l_list = new List<byte>();
            try
            {
                #region Add m_StructVersion

                l_list.Add(m_StructVersion.Value);

                #endregion
                #region Add m_IRQIn

                l_list.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(m_IRQIn.Value));

                #endregion
                #region Add m_Offset

                // Offset is signed but is sent as its unsigned bit pattern; in C#'s default
                // unchecked context, -1 becomes 0xFFFFFFFF, and the (int) cast in FromByte turns
                // it back into -1.
                l_list.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray((uint)m_Offset.Value));

                #endregion
                #region Add m_Type

                l_list.Add(m_Type.Value);

                #endregion
                #region Add m_Param

                // If Param has been set to null, AddRange throws ArgumentNullException, and the
                // catch turns that into an empty result.
                l_list.AddRange(m_Param);

                #endregion

            }
            catch (System.Exception e)
            {
                // Any failure returns an empty array instead of a partial record.
                global::Log.CLog.Log.AddException(m_LogType, e);
                l_list.Clear();
            }
            return l_list.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Parsing starts at the given index with no base part; from index 0 the fields occupy
            // bytes 0, 1–4, 5–8, 9 and 10–41, and 42 is returned.
            int l_Index = _StartCounterSource;
            try
            {
                #region Read m_StructVersion

                m_StructVersion.ForceValue = _ByteData[l_Index];
                l_Index += 1;

                #endregion
                #region Read m_IRQIn

                m_IRQIn.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1], _ByteData[l_Index + 2], _ByteData[l_Index + 3] });
                l_Index += 4;

                #endregion
                #region Read m_Offset

                m_Offset.ForceValue = (int)RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1], _ByteData[l_Index + 2], _ByteData[l_Index + 3] });
                l_Index += 4;

                #endregion
                #region Read m_Type

                m_Type.ForceValue = _ByteData[l_Index];
                l_Index += 1;

                #endregion
                #region Read m_Param

                // Writes into the existing m_Param array in place rather than allocating a new
                // one, so an array handed out earlier by Param sees the parsed bytes.
                int li = 0;
                for (int l_I = l_Index; l_I < l_Index + TAG_MAX_PARAM_SIZE; l_I++)
                {
                    m_Param[li] = _ByteData[l_I];
                    li++;
                }
                l_Index += TAG_MAX_PARAM_SIZE;

                #endregion
            }
            catch (System.Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // On a short buffer the index is forced to the buffer length; fields read before
                // the failure keep their new values.
                l_Index = _ByteData.Length;
            }
            return l_Index;
        }
        #endregion
    }
}
