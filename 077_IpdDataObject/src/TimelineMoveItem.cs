/*
 * Describes one element moved on a timeline, holding its IRQ in point and track along with its new
 * IRQ in point and new track. It serializes as a 13-byte record with no base prefix: a 1-byte
 * version, a 4-byte IRQ in, a 2-byte track, a 4-byte new IRQ in and a 2-byte new track. FromByte
 * reads the fields in the same order. Its FromByte returns the number of bytes consumed rather
 * than an end offset. The bindings and the table name are static and shared by all instances
 * through the overridden properties.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using static RenlaNix.CConvert;
    using CLog = global::Log.CLog;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class TimelineMoveItem : DataObjectBase
    {
        /// <summary>
        /// Static, so one dictionary serves every TimelineMoveItem. It is reached through the
        /// PropertiesBinding override.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;


        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        private static string s_TableName = "";


        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return TimelineMoveItem.s_PropertiesBinding; }
            set { TimelineMoveItem.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TimelineMoveItem.s_DBPropertiesBinding; }
            set { TimelineMoveItem.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// The setter writes a static field, so a table name set on one instance applies to all of
        /// them.
        /// </summary>
        public override string TableName
        {
            set { TimelineMoveItem.s_TableName = value; }
            get { return TimelineMoveItem.s_TableName; }
        }

        #region Attribut
        [FieldDBName(false, "StructVersion", false, false, false, true, true)]
        public DataPrimitif<Byte> StructVersion
        { get { return m_StructVersion; } }

        [FieldDBName(false, "IRQIn", false, false, false, true, true)]
        public DataPrimitif<UInt32> IRQIn
        { get { return m_IRQIn; } }

        [FieldDBName(false, "IRQOut", false, false, false, true, true)]
        public DataPrimitif<UInt32> IRQOut
        { get { return m_IRQOut; } }

        [FieldDBName(false, "Track", false,false,false, true,true)]
        public DataPrimitif<UInt16> Track
        { get { return m_Track; } }

        [FieldDBName(false, "NewIRQIn", false, false, false, true, true)]
        public DataPrimitif<UInt32> NewIRQIn
        { get { return m_NewIRQIn; } }

        [FieldDBName(false, "NewTrack", false, false, false, true, true)]
        public DataPrimitif<UInt16> NewTrack
        { get { return m_NewTrack; } }

        [FieldDBName(false, "GuidElem", false, false, false, true, true)]
        public DataPrimitif<String> GuidElem
        { get { return m_GuidElem; } }

        protected DataPrimitif<Byte> m_StructVersion = new DataPrimitif<byte>();
        protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_IRQOut = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt16> m_Track = new DataPrimitif<ushort>();
        protected DataPrimitif<UInt32> m_NewIRQIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt16> m_NewTrack = new DataPrimitif<ushort>();
        protected DataPrimitif<String> m_GuidElem = new DataPrimitif<string>();
        #endregion

        #region Constructor
        public TimelineMoveItem()
            : base("TimelineMoveItem", 0, 0) 
        {
        }
        #endregion

        #region overrideInterface

        public override byte[] ToByte()
        {
            List<Byte> sRes = new List<byte>();
            try
            {
                UInt32 iUint32 = 0;

                // Resets the inherited m_UnicodeFlag to one zero byte before encoding.
                m_UnicodeFlag = new Byte[1];

                // A version that was never changed is written as 0, and an unset IRQ in or new IRQ
                // in is written as four zero bytes.
                if (this.m_StructVersion.WasChanged) sRes.Add(m_StructVersion.Value);
                else sRes.Add(0);

                if (this.m_IRQIn.WasChanged) sRes.AddRange(Converter.UInt32ToByteArray(m_IRQIn.Value));
                else sRes.AddRange(Converter.UInt32ToByteArray(iUint32));


                // Both track fields are written from Value whatever their WasChanged state, always
                // as two bytes each.
                sRes.AddRange(Converter.UInt16ToByteArray(m_Track.Value));

                if (this.m_NewIRQIn.WasChanged) sRes.AddRange(Converter.UInt32ToByteArray(m_NewIRQIn.Value));
                else sRes.AddRange(Converter.UInt32ToByteArray(iUint32));

                sRes.AddRange(Converter.UInt16ToByteArray(m_NewTrack.Value));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // A failure discards whatever was written and returns an empty array.
                sRes.Clear();
            }
            return sRes.ToArray();
        }


        public override Int32 FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            // No base parser runs, so reading starts exactly at the given offset.
            Int32 iCpt = _StartCounterSource;
            try
            {
                m_StructVersion.Value = _ByteData[iCpt];
                iCpt ++;
                // IRQ in takes four bytes, then the track takes two, matching the order ToByte
                // wrote them.
                m_IRQIn.ForceValue = Converter.ByteArrayToUInt32(_ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3]);
                iCpt += 4;
                m_Track.ForceValue = Converter.ByteArrayToUInt16(_ByteData[iCpt], _ByteData[iCpt + 1]);
                iCpt += 2;
                m_NewIRQIn.ForceValue = Converter.ByteArrayToUInt32(_ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3]);
                iCpt += 4;
                m_NewTrack.ForceValue = Converter.ByteArrayToUInt16(_ByteData[iCpt], _ByteData[iCpt + 1]);
                iCpt += 2;
            }
            catch (Exception e)
            {
                // A buffer shorter than 13 bytes from the start raises an index error, which is
                // logged here.
                CLog.Log.AddException(m_LogType, e);
                iCpt = _ByteData.Length;
            }

            // Returns the count of bytes consumed, unlike the end offset returned by the other
            // FromByte overrides. A full parse from offset 5 ends at 18 and returns 13. After a
            // failure the result is the buffer length minus the start.
            return iCpt - _StartCounterSource;


        }

        #endregion
    }

}
