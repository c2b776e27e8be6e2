/*
 * Holds a status report for a timeline and converts it to and from a fixed 157-byte layout:
 * LsmSerialNum (4 bytes), LsmTimeLineNum (2), ErrorCode (1) and Reason (150). The class derives
 * from DataObjectBase rather than an argument base, so ToByte starts from an empty list and
 * FromByte begins at the given index with no base parse. ToByte writes zero or an empty string for
 * any field whose WasChanged is false, and FromByte reads the fields back in the same order. The
 * property bindings and the table name are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    public class TimelineStatus : DataObjectBase
    {
        /// <summary>
        /// The enum is byte-backed, so a value from ErrorCode can be cast to it directly; only 0
        /// and 1 have names, and any other byte has no member.
        /// </summary>
        public enum ERROR_CODE : byte
        {
            NO_ERROR = 0,
            ERROR = 1,
        }

        #region Properties
        #region static members: binding, table name
        /// <summary>
        /// These statics are read and replaced through the instance overrides below, so assigning
        /// PropertiesBinding on one instance changes it for every TimelineStatus; both bindings
        /// start as null until something assigns them.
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

        [FieldDBName(false, "LsmSerialNum", false, false, false, false, true)]
        public DataPrimitif<Int32> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }

        [FieldDBName(false, "LsmTimeLineNum", false, false, false, false, true)]
        public DataPrimitif<Int16> LsmTimeLineNum
        {
            get { return m_LsmTimeLineNum; }
        }

        [FieldDBName(false, "ErrorCode", false, false, false, false, true)]
        public DataPrimitif<byte> ErrorCode
        {
            get { return m_ErrorCode; }
        }

        [FieldDBName(false, "Reason", false, false, false, false, true)]
        public DataPrimitif<string> Reason
        {
            get { return m_Reason; }
        }
        #endregion

        #region Members
        protected DataPrimitif<Int32> m_LsmSerialNum = new DataPrimitif<Int32>();
        protected DataPrimitif<Int16> m_LsmTimeLineNum = new DataPrimitif<Int16>();
        protected DataPrimitif<byte> m_ErrorCode = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_Reason = new DataPrimitif<string>();

        #endregion

        #region Constructors

        public TimelineStatus()
            : base("TimelineStatus", 0, 0)
        {
        }

        #endregion

        #region Methods

        public override byte[] ToByte()
        {
            List<byte> l_list = new List<byte>();
            try
            {
                bool l_Unicode = false;
                Int16 l_S = 0;
                byte l_UC;
                string l_Str;

                Int32 l_I = 0;

                m_UnicodeFlag = new byte[1];

                #region Add m_LsmSerialNum

                if (m_LsmSerialNum.WasChanged)
                    l_I = m_LsmSerialNum.Value;
                else
                    l_I = 0;

                l_list.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(l_I));

                #endregion
                #region Add m_LsmTimeLineNum

                if (m_LsmTimeLineNum.WasChanged)
                    l_S = m_LsmTimeLineNum.Value;
                else
                    l_S = 0;

                l_list.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(l_S));

                #endregion
                #region Add m_ErrorCode

                if (m_ErrorCode.WasChanged)
                    l_UC = m_ErrorCode.Value;
                else
                    l_UC = 0;

                l_list.Add(l_UC);

                #endregion
                #region Add m_Reason

                if (m_Reason.WasChanged)
                {
                    l_Str = m_Reason.Value;

                }
                else
                {
                    l_Str = "";
                }

                // Reason is given a fixed width of 150, and FromByte consumes exactly 150 bytes
                // for it, so the offsets of any record that follows depend on this field taking
                // that many bytes.
                l_list.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(l_Str, 150, out l_Unicode));

                #endregion
            }
            catch (System.Exception e)
            {
                // Any exception empties the list, so an empty array is returned rather than a
                // partial record.
                global::Log.CLog.Log.AddException(m_LogType, e);
                l_list.Clear();
            }
            return l_list.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            // Parses from the start of the buffer.
            return this.FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // There is no base parse here, so the first field starts exactly at
            // _StartCounterSource.
            int l_Index = _StartCounterSource;
            try
            {
                #region Read m_LsmSerialNum

                m_LsmSerialNum.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(
                    new byte[] { _ByteData[l_Index],
                                 _ByteData[l_Index + 1], 
                                 _ByteData[l_Index + 2], 
                                 _ByteData[l_Index + 3] });
                l_Index += 4;

                #endregion
                #region Read m_LsmTimeLineNum

                m_LsmTimeLineNum.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(
                    new byte[] { _ByteData[l_Index],
                                 _ByteData[l_Index + 1]
                                 });
                l_Index += 2;

                #endregion
                #region Read m_ErrorCode
                
                m_ErrorCode.Value = _ByteData[l_Index];
                l_Index += 1;

                #endregion
                #region Read m_Reason

                // Copies the 150 Reason bytes into a buffer of their own and decodes them with the
                // unicode flag fixed to false; starting from offset 0, these are bytes 7–156 and
                // the method returns 157.
                byte[] l_Bytes = new byte[150];
                int li = 0;
                for (int l_I = l_Index; l_I < l_Index + 150; l_I++)
                {
                    l_Bytes[li] = _ByteData[l_I];
                    li++;
                }
                m_Reason.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(
                    false,
                    l_Bytes);
                l_Index += 150;

                #endregion

            }
            catch (System.Exception e)
            {
                // A buffer shorter than the 157 bytes needed lands here; the returned index is set
                // to the buffer length, and fields read before the failure keep their values.
                global::Log.CLog.Log.AddException(m_LogType, e);
                l_Index = _ByteData.Length;
            }
            return l_Index;
        }
        #endregion
    }
}
