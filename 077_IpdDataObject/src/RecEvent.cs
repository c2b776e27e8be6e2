/*
 * Encodes one of four record events as a tag byte followed by a payload chosen by that tag. Tag 1
 * carries IdLSM, TC, TCExtended and Field (14 bytes with the tag), tag 3 carries IdLSM, Field and
 * TC (13 bytes), and tags 2 and 4 carry only a 2-byte ErrorCode (3 bytes). The four boolean flags
 * decide which tag ToByte writes and are set by FromByte from the tag it reads, so they are the
 * state linking the two methods. Multi-byte values pass through CConvert's Int16 and Int32
 * conversions on both sides.
 */
using System;
using System.Collections.Generic;

using CLog = global::Log.CLog;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class RecEvent : DataObjectBase
    {
        /// <summary>
        /// These four flags pick the event kind; if none is true ToByte produces an empty array,
        /// and if several are, the first in the order Tc2fieldSuccess, Tc2fieldFailed,
        /// Field2tcSuccess, Field2tcFailed is written.
        /// </summary>
        protected DataPrimitif<bool> m_Tc2fieldSuccess = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Tc2fieldFailed = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Field2tcSuccess = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Field2tcFailed = new DataPrimitif<bool>();

        protected DataPrimitif<Int16> m_ErrorCode = new DataPrimitif<Int16>();
        /// <summary>
        /// Fields not carried by the current tag keep whatever values they held, since FromByte
        /// only assigns the ones it reads.
        /// </summary>
        protected DataPrimitif<Int32> m_IdLSM = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_TC = new DataPrimitif<Int32>();
        protected DataPrimitif<Byte> m_TCExtended = new DataPrimitif<Byte>();
        protected DataPrimitif<Int32> m_Field = new DataPrimitif<Int32>();

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        private static string s_TableName = "";
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #region Data objects
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Tc2fieldSuccess { get { return m_Tc2fieldSuccess; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Tc2fieldFailed { get { return m_Tc2fieldFailed; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Field2tcSuccess { get { return m_Field2tcSuccess; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> Field2tcFailed { get { return m_Field2tcFailed; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int16> ErrorCode { get { return m_ErrorCode; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int32> IdLSM { get { return m_IdLSM; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int32> TC { get { return m_TC; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Byte> TCExtended { get { return m_TCExtended; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int32> Field { get { return m_Field; } }
        #endregion Data objects

        public RecEvent()
            : base("RecEvent", 0, 0)
        {
        }

        /// <summary>
        /// Writes the tag and then its payload; the if/else chain means at most one event is
        /// written per call.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> listOfByte = new List<byte>();

            try
            {
                if (m_Tc2fieldSuccess.Value == true)
                {
                    listOfByte.Add(1);

                    foreach (byte b in RenlaNix.CConvert.Converter.Int32ToByteArray(m_IdLSM.Value))
                    {
                        listOfByte.Add(b);
                    }

                    foreach (byte b in RenlaNix.CConvert.Converter.Int32ToByteArray(m_TC.Value))
                    {
                        listOfByte.Add(b);
                    }

                    // A single raw byte with no conversion, placed between TC and Field.
                    listOfByte.Add(m_TCExtended);

                    foreach (byte b in RenlaNix.CConvert.Converter.Int32ToByteArray(m_Field.Value))
                    {
                        listOfByte.Add(b);
                    }
                }
                else if (m_Tc2fieldFailed.Value == true)
                {
                    listOfByte.Add(2);

                    foreach (byte b in RenlaNix.CConvert.Converter.Int16ToByteArray(m_ErrorCode.Value))
                    {
                        listOfByte.Add(b);
                    }
                }
                else if (m_Field2tcSuccess.Value == true)
                {
                    // Tag 3 writes Field before TC, the reverse of tag 1's order, and has no
                    // TCExtended byte; FromByte reads it back in this same order.
                    listOfByte.Add(3);

                    foreach (byte b in RenlaNix.CConvert.Converter.Int32ToByteArray(m_IdLSM.Value))
                    {
                        listOfByte.Add(b);
                    }

                    foreach (byte b in RenlaNix.CConvert.Converter.Int32ToByteArray(m_Field.Value))
                    {
                        listOfByte.Add(b);
                    }

                    foreach (byte b in RenlaNix.CConvert.Converter.Int32ToByteArray(m_TC.Value))
                    {
                        listOfByte.Add(b);
                    }
                }
                else if (m_Field2tcFailed.Value == true)
                {
                    listOfByte.Add(4);

                    foreach (byte b in RenlaNix.CConvert.Converter.Int16ToByteArray(m_ErrorCode.Value))
                    {
                        listOfByte.Add(b);
                    }
                }
            }
            catch (Exception ex)
            {
                // The bytes gathered before an exception are still returned, so a failure can
                // yield a partial record.
                CLog.Log.AddException(m_LogType, ex);
            }

            return listOfByte.ToArray();
        }
        public override Int32 FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the index just past the record; a tag 2 record starting at index 0 returns 3,
        /// and a tag 1 record from index 0 returns 14.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            Int32 ret = _StartCounterSource;

            try
            {
                // An unknown tag sets no flag, so only the tag byte is consumed. Flags from an
                // earlier decode are cleared first, so only the tag just read steers the branches below.
                m_Tc2fieldSuccess.ForceValue = false;
                m_Tc2fieldFailed.ForceValue = false;
                m_Field2tcSuccess.ForceValue = false;
                m_Field2tcFailed.ForceValue = false;
                switch (_ByteData[ret])
                {
                    case 1: m_Tc2fieldSuccess.ForceValue = true;
                        break;
                    case 2: m_Tc2fieldFailed.ForceValue = true;
                        break;
                    case 3: m_Field2tcSuccess.ForceValue = true;
                        break;
                    case 4: m_Field2tcFailed.ForceValue = true;
                        break;
                }
                ret++;
                // The failure check comes first; only the flag for the tag just read is set.
                if ((m_Tc2fieldFailed.Value == true) || (m_Field2tcFailed.Value == true))
                {
                    // Both failure tags share this 2-byte error code layout, so one branch decodes
                    // either.
                    m_ErrorCode.Value = RenlaNix.CConvert.Converter.ByteArrayToInt16(new Byte[] { _ByteData[ret], _ByteData[ret + 1] });
                    ret += 2;
                }
                else if (m_Tc2fieldSuccess.Value == true)
                {
                    m_IdLSM.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new Byte[] { _ByteData[ret], _ByteData[ret + 1], _ByteData[ret + 2], _ByteData[ret + 3] });
                    ret += 4;
                    m_TC.Value = RenlaNix.CConvert.Converter.ByteArrayToInt32(new Byte[] { _ByteData[ret], _ByteData[ret + 1], _ByteData[ret + 2], _ByteData[ret + 3] });
                    ret += 4;
                    m_TCExtended.ForceValue = _ByteData[ret];
                    ret += 1;
                    // The final Field read here advances the index past the end of the 14-byte
                    // record.
                    m_Field.Value = RenlaNix.CConvert.Converter.ByteArrayToInt32(new Byte[] { _ByteData[ret], _ByteData[ret + 1], _ByteData[ret + 2], _ByteData[ret + 3] });
                    ret += 4;
                }
                else if (m_Field2tcSuccess.Value == true)
                {
                    m_IdLSM.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new Byte[] { _ByteData[ret], _ByteData[ret + 1], _ByteData[ret + 2], _ByteData[ret + 3] });
                    ret += 4;
                    m_Field.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new Byte[] { _ByteData[ret], _ByteData[ret + 1], _ByteData[ret + 2], _ByteData[ret + 3] });
                    ret += 4;
                    // TC is read last and the index is advanced past it, to the end of the
                    // record.
                    m_TC.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new Byte[] { _ByteData[ret], _ByteData[ret + 1], _ByteData[ret + 2], _ByteData[ret + 3] });
                    ret += 4;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Returning the buffer length on failure, such as a payload cut short, tells the
                // caller nothing more can be read; the flag set from the tag stays set.
                ret = _ByteData.Length;
            }

            return ret;
        }
    }
}
