/*
 * Holds five HD-related settings and serializes the subset chosen by the first field-selector
 * byte. Bits 0x10 and 0x08 select one-byte fields, 0x04 and 0x02 select two-byte fields, and 0x01
 * selects a final one-byte field, all written and read in that fixed order. Bits 0xE0 select
 * nothing, so a full selector yields seven bytes. FromByte mirrors ToByte, advancing a read cursor
 * and returning the position just after the last byte consumed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    public class Config_HD : DataObjectBase, IEquatable<Config_HD>
    {
        #region Declaration
        /// <summary>
        /// Wire order is fixed by the selector bits in ToByte and FromByte, not by the order of
        /// these declarations.
        /// </summary>
        protected DataPrimitif<byte> m_PhaseType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_SDOutputAssignment = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_FinePhase = new DataPrimitif<short>();
        /// <summary>
        /// Stored unsigned but carried through the signed 16-bit converters. In C#'s default
        /// unchecked context the casts keep the same 16-bit pattern, so 65535 goes out as the bytes
        /// of -1 and comes back as 65535.
        /// </summary>
        protected DataPrimitif<ushort> m_HdFilter = new DataPrimitif<ushort>();
        protected DataPrimitif<byte> m_HDToSD = new DataPrimitif<byte>();
        /// <summary>
        /// Shared by all instances and null until assigned through PropertiesBinding.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Shared by all instances and null until assigned through DBPropertiesBinding.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        //////////////////////////////////////////////////
        private static string s_TableName = "";
        /// <summary>
        /// The static backing field means assigning TableName on one instance changes it for every
        /// Config_HD.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        //////////////////////////////////////////////////
        #region First Level
        #region Member
        /// <summary>
        /// Constructeur
        /// </summary>
        public Config_HD()
            : base("Config_HD", 1, 0)
        {
        }
        #endregion

        #region Properties
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> PhaseType
        {
            get { return m_PhaseType; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> SDOutputAssignment
        {
            get { return m_SDOutputAssignment; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<short> FinePhase
        {
            get { return m_FinePhase; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<ushort> HdFilter
        {
            get { return m_HdFilter; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> HDToSD
        {
            get { return m_HDToSD; }
        }
        #endregion
        #endregion
        //////////////////////////////////////////////////
        #endregion
        #region Methodes
        #region Constructeurs
        //----------------------------------------------



        #endregion
        #region Functions
        //----------------------------------------------
        /// <summary>
        /// Convert entire structure to bytes[]
        /// </summary>
        /// <returns></returns>

        public override byte[] ToByte()
        {
            byte[] byteData = null;
            try
            {
                ArrayList arData = new ArrayList();
                // For example, selector 0x06 writes FinePhase then HdFilter, two bytes each, for
                // four bytes in total.
                int fieldSelectorValue = Convert.ToInt32(m_FieldSelector[0]);

                if ((fieldSelectorValue & 0x10) != 0) arData.Add(PhaseType.Value);
                if ((fieldSelectorValue & 0x08) != 0) arData.Add(SDOutputAssignment.Value);
                // Int16ToByteArray supplies the two bytes and FromByte decodes them with
                // ByteArrayToInt16, so the value round-trips as long as those converters agree on
                // byte order.
                if ((fieldSelectorValue & 0x04) != 0) foreach (byte byTemp in Converter.Int16ToByteArray(FinePhase.Value)) arData.Add(byTemp);
                if ((fieldSelectorValue & 0x02) != 0) foreach (byte byTemp in Converter.Int16ToByteArray((short)HdFilter.Value)) arData.Add(byTemp);
                if ((fieldSelectorValue & 0x01) != 0) arData.Add(HDToSD.Value);

                // An all-zero selector yields an empty array.
                byteData = new byte[arData.Count];
                arData.CopyTo(0, byteData, 0, arData.Count);
            }
            catch (Exception _Ex)
            {
                // The exception is logged and not rethrown, so callers can receive null.
                global::Log.CLog.Log.AddException(m_LogType, _Ex);
            }

            return byteData;
        }
        //----------------------------------------------
        /// <summary>
        /// Convert bytes[] to structure : 
        /// Create Instance only for reference type.
        /// </summary>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(params byte[] _ByteData)
        {
            // Decodes starting at offset 0.
            return FromByte(0, _ByteData);
        }
        //----------------------------------------------
        //----------------------------------------------
        /// <summary>
        /// Convert bytes[] to structure :
        /// Create Instance only for reference type.
        /// </summary>
        /// <param name="_StartCounterSource"></param>
        /// <param name="_ByteData"></param>
        /// <returns></returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int FlowValue;
            // Read cursor returned to the caller. For example, starting at 3 with selector 0x1F it
            // returns 10.
            int Start = _StartCounterSource;

            try
            {
                FlowValue = Convert.ToInt32(m_FieldSelector[0]);

                if ((FlowValue & 0x10) != 0) { PhaseType.ForceValue = _ByteData[Start]; Start += 1; }
                if ((FlowValue & 0x08) != 0) { SDOutputAssignment.ForceValue = _ByteData[Start]; Start += 1; }

                if ((FlowValue & 0x04) != 0) { FinePhase.ForceValue = Converter.ByteArrayToInt16(new byte[] { _ByteData[Start], _ByteData[Start + 1] }); Start += 2; }
                // The signed result is cast back to ushort, reversing the cast made in ToByte.
                if ((FlowValue & 0x02) != 0) { HdFilter.ForceValue = (ushort)Converter.ByteArrayToInt16(new byte[] { _ByteData[Start], _ByteData[Start + 1] }); Start += 2; }

                if ((FlowValue & 0x01) != 0) { HDToSD.ForceValue = _ByteData[Start]; Start += 1; }
            }
            catch (Exception _Ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, _Ex);
                // On failure, such as too few bytes after Start, the cursor jumps to the buffer
                // end. Fields read earlier keep their new values.
                Start = _ByteData.Length;
            }
            return Start;
        }
        //----------------------------------------------
        #region IEquatable<Config_HD> Member

        public bool Equals(Config_HD other)
        {
            // Delegates to the Equals(object) overload, so equality follows whatever that overload
            // defines.
            return Equals((object)other);
        }

        #endregion
        #endregion
        #endregion
    }
}
