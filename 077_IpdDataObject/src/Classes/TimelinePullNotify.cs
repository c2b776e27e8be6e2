/*
 * Carries one notification as eight typed fields and converts it to and from a fixed 13-byte
 * record. ToByte writes the fields in declaration order and FromByte reads them back in the same
 * order, so the two must change together. The binding dictionaries and the table name are static,
 * so every instance of the class shares them. Each conversion resets the Unicode flag to a single
 * zero byte, since no field here is text.
 */
using System;
using System.Collections.Generic;

using CConvert = RenlaNix.CConvert;

namespace IpdDataObject.Classes
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    public class TimelinePullNotify : DataObjectBase
    {
        #region fields
        /// <summary>
        /// Each wrapper records whether it was set, but ToByte checks that only for the multi-byte
        /// integer fields.
        /// </summary>
        protected DataPrimitif<Byte> m_Instance = new DataPrimitif<byte>();
        protected DataPrimitif<Byte> m_NumUser = new DataPrimitif<byte>();
        protected DataPrimitif<UInt32> m_TicketUser = new DataPrimitif<uint>();
        protected DataPrimitif<Byte> m_NetNumberSrc = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_NumTLSrc = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_NumTLDest = new DataPrimitif<UInt16>();
        protected DataPrimitif<Byte> m_DuplicateRec = new DataPrimitif<byte>();
        protected DataPrimitif<Byte> m_PercentCopyProgress = new DataPrimitif<byte>();
        #endregion
        #region properties
        /// <summary>
        /// Returns the class-wide static map rather than a per-instance one, so a value set through
        /// any instance is seen by all of them.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
               return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TimelinePullNotify.s_DBPropertiesBinding; }
            set { TimelinePullNotify.s_DBPropertiesBinding = value; }
        }
		public override String TableName
		{
		    get { return s_TableName; }
		    set { s_TableName = value; }
		}
        [FieldDBName(false, "Instance")]
        public DataPrimitif<Byte> Instance
        {
            get { return m_Instance; }
        }
        [FieldDBName(false, "NumUser")]
        public DataPrimitif<Byte> NumUser
        {
            get { return m_NumUser; }
        }
        [FieldDBName(false, "TicketUser")]
        public DataPrimitif<UInt32> TicketUser
        {
            get { return m_TicketUser; }
        }
        [FieldDBName(true, "NetNumberSrc", false, false, false, true, true)]
        public DataPrimitif<Byte> NetNumberSrc
        {
            get { return m_NetNumberSrc; }
        }
        [FieldDBName(false, "NumTLSrc")]
        public DataPrimitif<UInt16> NumTLSrc
        {
            get { return m_NumTLSrc; }
        }
        [FieldDBName(false, "NumTLDest")]
        public DataPrimitif<UInt16> NumTLDest
        {
            get { return m_NumTLDest; }
        }
        [FieldDBName(false, "DuplicateRec")]
        public DataPrimitif<Byte> DuplicateRec
        {
            get { return m_DuplicateRec; }
        }
        [FieldDBName(false, "PercentCopyProgress")]
        public DataPrimitif<Byte> PercentCopyProgress
        {
            get { return m_PercentCopyProgress; }
        }
        #endregion

        /// <summary>
        /// These start as null and empty, and nothing in this class fills them, so they keep those
        /// values until something assigns them through the properties above.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";

        #region constructors
        public TimelinePullNotify()
            : base("TimelinePullNotify",0,0)
        {

        }
        #endregion

        /// <summary>
        /// Builds the record byte by byte: 1+1+4+1+2+2+1+1 = 13 bytes when nothing fails. The
        /// multi-byte values are laid out by the converter, and FromByte uses the matching
        /// converter calls, so the byte order matches in both directions.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lresult = new List<byte>();

            try
            {
                UInt32 luiValue = 0;
                UInt16 lusValue = 0;

                this.m_UnicodeFlag = new Byte[1];

                lresult.Add(m_Instance.Value);
                lresult.Add(m_NumUser.Value);
                
                // A ticket that was never set is sent as 0 rather than whatever the wrapper holds.
                // The same rule applies to the two UInt16 timeline numbers below, while the
                // single-byte fields are written as they stand.
                if (m_TicketUser.WasChanged)
                {
                    luiValue = m_TicketUser.Value;
                }
                else
                {
                    luiValue = 0;
                }
                lresult.AddRange(CConvert.Converter.UInt32ToByteArray(luiValue));

                lresult.Add(m_NetNumberSrc.Value);

                if (m_NumTLSrc.WasChanged)
                {
                    lusValue = m_NumTLSrc.Value;
                }
                else
                {
                    lusValue = 0;
                }
                lresult.AddRange(CConvert.Converter.UInt16ToByteArray(lusValue));

                
                if (m_NumTLDest.WasChanged)
                {
                    lusValue = m_NumTLDest.Value;
                }
                else
                {
                    lusValue = 0;
                }
                lresult.AddRange(CConvert.Converter.UInt16ToByteArray(lusValue));

                lresult.Add(m_DuplicateRec.Value);
                lresult.Add(m_PercentCopyProgress.Value);
            }
            catch (System.Exception e)
            {
                // On any failure the partial record is discarded and an empty array is returned,
                // so a caller gets either all 13 bytes or none.
                global::Log.CLog.Log.AddException(m_LogType, e);
                lresult.Clear();
            }

            return lresult.ToArray();
        }
        /// <summary>
        /// Reads from index 0 of the array.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the absolute index just past the record, e.g. start 20 gives 33, so a caller can
        /// continue reading the next item from there.
        /// </summary>
        public override int FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
           
            int liCounterRead = _StartCounterSource;

            try
            {

                this.m_UnicodeFlag = new Byte[1];

                m_Instance.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;


                m_NumUser.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;


                m_TicketUser.ForceValue = CConvert.Converter.ByteArrayToUInt32(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1], _ByteData[liCounterRead + 2], 
                                                        _ByteData[liCounterRead + 3] });
                liCounterRead += 4;


                m_NetNumberSrc.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;


                m_NumTLSrc.ForceValue = CConvert.Converter.ByteArrayToUInt16(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1] });
                liCounterRead += 2;


                m_NumTLDest.ForceValue = CConvert.Converter.ByteArrayToUInt16(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1] });
                liCounterRead += 2;


                m_DuplicateRec.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;

                m_PercentCopyProgress.ForceValue = _ByteData[liCounterRead];
                liCounterRead++;

            }
            catch (System.Exception e)
            {
                // A buffer too short for the 13 bytes ends up here. Returning the array length
                // tells a caller that reads in a loop that nothing is left, and fields read before
                // the failure keep their new values.
                global::Log.CLog.Log.AddException(m_LogType, e);
                liCounterRead = _ByteData.Length;
            }

            return liCounterRead;
        }

    }
}
