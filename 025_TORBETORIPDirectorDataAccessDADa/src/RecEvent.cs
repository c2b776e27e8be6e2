/*
 * Encodes one of four result kinds as a tagged binary record chosen by four boolean flags. ToByte
 * writes a type byte 1 to 4 for the first flag that is true, then that kind's payload. FromByte
 * reads the type byte, sets the matching flag and reads the payload that belongs to it. Types 1
 * and 3 carry IdLSM, TC and Field (type 1 also TCExtended), while types 2 and 4 carry only a
 * two-byte ErrorCode. Members outside the decoded kind keep whatever values they had.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable()]
    [TableDBNameAttribute("NO_TABLE")]
    internal class RecEvent : DataObjectBase<IDARecEvent, RecEvent>, IDARecEvent
    {
        #region Membres

        #region IDADataObjectBase<IDARecEvent> membres

        #endregion

        #region IDARecEvent membres

        /// <summary>
        /// ToByte checks these four flags in the order declared here and encodes only the first
        /// that is true, so if two are set, the later one is not recorded.
        /// </summary>
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Boolean> Tc2fieldSuccess
        {
            get { return m_Tc2fieldSuccess; }
        }
        protected DataPrimitif<Boolean> m_Tc2fieldSuccess = new DataPrimitif<Boolean>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Boolean> Tc2fieldFailed
        {
            get { return m_Tc2fieldFailed; }
        }
        protected DataPrimitif<Boolean> m_Tc2fieldFailed = new DataPrimitif<Boolean>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Boolean> Field2tcSuccess
        {
            get { return m_Field2tcSuccess; }
        }
        protected DataPrimitif<Boolean> m_Field2tcSuccess = new DataPrimitif<Boolean>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Boolean> Field2tcFailed
        {
            get { return m_Field2tcFailed; }
        }
        protected DataPrimitif<Boolean> m_Field2tcFailed = new DataPrimitif<Boolean>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Int16> ErrorCode
        {
            get { return m_ErrorCode; }
        }
        protected DataPrimitif<Int16> m_ErrorCode = new DataPrimitif<Int16>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Int32> IdLSM
        {
            get { return m_IdLSM; }
        }
        protected DataPrimitif<Int32> m_IdLSM = new DataPrimitif<Int32>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Int32> TC
        {
            get { return m_TC; }
        }
        protected DataPrimitif<Int32> m_TC = new DataPrimitif<Int32>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Byte> TCExtended
        {
            get { return m_TCExtended; }
        }
        protected DataPrimitif<Byte> m_TCExtended = new DataPrimitif<Byte>();
        [FieldDBNameAttribute(false)]
        public DataPrimitif<Int32> Field
        {
            get { return m_Field; }
        }
        protected DataPrimitif<Int32> m_Field = new DataPrimitif<Int32>();

        #endregion

        #endregion

        #region Links

        #region IDADataObjectBase<IDARecEvent> membres

        /// <summary>
        /// These three statics belong to RecEvent alone, so every instance shares them, and a set
        /// through any instance changes them for all.
        /// </summary>
        static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        static string s_TableName = String.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        #endregion

        #endregion

        #region Constructeurs

        public RecEvent()
            : base("RecEvent", 0, 0)
        {
        }

        #endregion

        #region Methodes

        #region IDADataObjectBase<IDARecEvent> membres

        /// <summary>
        /// If none of the four flags is true, nothing is written and an empty array is returned.
        /// Record lengths including the type byte: type 1 is 14 bytes, type 3 is 13, and types 2
        /// and 4 are 3.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lRetour = new List<byte>();
            try
            {
                if (m_Tc2fieldSuccess.Value)
                {
                    lRetour.Add(1);
                    lRetour.AddRange(m_IdLSM.Value.IPD_ToByteArray());
                    lRetour.AddRange(m_TC.Value.IPD_ToByteArray());
                    // Relies on a conversion from DataPrimitif<Byte> to byte defined on that type,
                    // where the neighbouring lines read .Value.
                    lRetour.Add((byte)m_TCExtended);
                    lRetour.AddRange(m_Field.Value.IPD_ToByteArray());
                }
                else if (m_Tc2fieldFailed.Value)
                {
                    lRetour.Add(2);
                    lRetour.AddRange(m_ErrorCode.Value.IPD_ToByteArray());
                }
                else if (m_Field2tcSuccess.Value)
                {
                    // Type 3 writes Field before TC, the reverse of type 1, and has no TCExtended
                    // byte; FromByte reads it back in this same order.
                    lRetour.Add(3);
                    lRetour.AddRange(m_IdLSM.Value.IPD_ToByteArray());
                    lRetour.AddRange(m_Field.Value.IPD_ToByteArray());
                    lRetour.AddRange(m_TC.Value.IPD_ToByteArray());
                }
                else if (m_Field2tcFailed.Value)
                {
                    lRetour.Add(4);
                    lRetour.AddRange(m_ErrorCode.Value.IPD_ToByteArray());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return lRetour.ToArray();
        }
        /// <summary>
        /// Decodes from index 0 and returns the index just after the record.
        /// </summary>
        public override Int32 FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the offset just past what was read; an unknown type byte consumes only that
        /// byte. On any exception, including an empty or short array, the error is logged and the
        /// array length is returned, while values already assigned stay changed.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            Int32 lCounterSource = _StartCounterSource;
            try
            {
                #region Type

                // Any type byte other than 1 to 4 sets no flag. Only the type byte is then
                // consumed and nothing else is read. Flags from an earlier decode are cleared
                // first, so only the type just read steers the reads below.
                m_Tc2fieldSuccess.ForceValue = false;
                m_Tc2fieldFailed.ForceValue = false;
                m_Field2tcSuccess.ForceValue = false;
                m_Field2tcFailed.ForceValue = false;
                switch (_ByteData[lCounterSource])
                {
                    case 1:
                        m_Tc2fieldSuccess.ForceValue = true;
                        break;
                    case 2:
                        m_Tc2fieldFailed.ForceValue = true;
                        break;
                    case 3:
                        m_Field2tcSuccess.ForceValue = true;
                        break;
                    case 4:
                        m_Field2tcFailed.ForceValue = true;
                        break;
                }

                lCounterSource++;

                #endregion

                #region data params

                // Types 2 and 4 share one payload, a two-byte error code.
                if (m_Tc2fieldFailed.Value || m_Field2tcFailed.Value)
                {
                    m_ErrorCode.Value = new byte[] { _ByteData[lCounterSource], _ByteData[lCounterSource + 1] }.IPD_ToInt16();
                    lCounterSource += 2;
                }
                else if (m_Tc2fieldSuccess.Value)
                {
                    // Type 1 payload is IdLSM, TC, one TCExtended byte and Field, 13 bytes after
                    // the type byte.
                    m_IdLSM.ForceValue = new byte[] { _ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3] }.IPD_ToInt32();
                    lCounterSource += 4;

                    m_TC.Value = m_TC.Value.IPD_FromByteArray(_ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3]);
                    lCounterSource += 4;

                    m_TCExtended.ForceValue = _ByteData[lCounterSource];
                    lCounterSource += 1;

                    m_Field.Value = m_Field.Value.IPD_FromByteArray(_ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3]);
                    lCounterSource += 4;
                }
                else if (m_Field2tcSuccess.Value)
                {
                    // Type 3 payload is IdLSM, Field and TC, 12 bytes after the type byte, in the
                    // same order ToByte writes for that type.
                    m_IdLSM.ForceValue = m_IdLSM.ForceValue.IPD_FromByteArray(_ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3]);
                    lCounterSource += 4;

                    m_Field.ForceValue = m_Field.ForceValue.IPD_FromByteArray(_ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3]);
                    lCounterSource += 4;

                    m_TC.ForceValue = m_TC.ForceValue.IPD_FromByteArray(_ByteData[lCounterSource], _ByteData[lCounterSource + 1], _ByteData[lCounterSource + 2], _ByteData[lCounterSource + 3]);
                    lCounterSource += 4;
                }

                #endregion
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Moving to the end stops a caller that is walking a buffer of several records.
                lCounterSource = _ByteData.Length;
            }
            return lCounterSource;
        }

        #endregion

        #endregion
    }
}
