/*
 * Holds six small numeric configuration values. It converts them to and from a compact byte
 * layout, and the first field-selector byte chooses which values go in, one bit per value. ToByte
 * walks the selector bits from 0x80 down to 0x04 and appends only the chosen fields: StructVersion
 * first as two bytes, then the other five as one byte each. FromByte tests the same bits in the
 * same order and advances a cursor through the input. The writing side and the reading side must
 * hold the same selector, or every later byte position shifts. The property bindings and table
 * name are static, so all instances share them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static RenlaNix.CConvert;
using System.Xml.Serialization;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// The wire size depends only on the selector bits. With all bits set (0xFF) the layout is 2 +
    /// 5 = 7 bytes, because bits 0x02 and 0x01 select nothing. This is the fixed width
    /// ConfigMulticam assumes when it decodes this block.
    /// </summary>
    [Serializable]
    public class ConfigBaseMulticam : DataObjectBase, IEquatable<ConfigBaseMulticam>
    {
        #region Declaration
        /// <summary>
        /// This one dictionary is shared by every instance of the class. It stays null until
        /// something assigns it through the PropertiesBinding override.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// This dictionary is also shared by every instance. It is null until assigned through
        /// DBPropertiesBinding.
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
        /// TableName is backed by a static field, so assigning it on one instance changes it for
        /// every ConfigBaseMulticam.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        //////////////////////////////////////////////////
        #region First Level
        #region Member
        protected DataPrimitif<byte> m_BaseConfig = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_TorbetorLine = new DataPrimitif<byte>();
        /// <summary>
        /// This is the only two-byte field. It is serialized first under selector bit 0x80, ahead
        /// of the two fields declared above it.
        /// </summary>
        protected DataPrimitif<ushort> m_StructVersion = new DataPrimitif<ushort>();
        protected DataPrimitif<byte> m_NbUser = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NbMinUser = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NbAllUser = new DataPrimitif<byte>();
        #endregion
        #region Properties
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> BaseConfig { get { return m_BaseConfig; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> TorbetorLine { get { return m_TorbetorLine; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<ushort> StructVersion { get { return m_StructVersion; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NbUser { get { return m_NbUser; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NbMinUser { get { return m_NbMinUser; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> NbAllUser { get { return m_NbAllUser; } }
        #endregion
        #endregion
        //////////////////////////////////////////////////

        #endregion

        #region Methodes
        //----------------------------------------------
        /// <summary>
        /// Constructeur
        /// </summary>
        public ConfigBaseMulticam()
            : base("ConfigBaseMulticam", 1, 0)
        {
        }
        //----------------------------------------------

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
                // Only the first selector byte is consulted, and bits 0x80 to 0x04 each map to one
                // field. For example, 0xC0 yields three bytes: the two StructVersion bytes, then
                // BaseConfig.
                int fieldSelectorValue = Convert.ToInt32(m_FieldSelector[0]);

                if ((fieldSelectorValue & 0x80) != 0)
                {
                    // The converter's two bytes are appended unchanged. FromByte hands the same
                    // two bytes back to ByteArrayToUInt16, so the value round-trips as long as
                    // those two converters agree on byte order.
                    foreach (byte b in Converter.UInt16ToByteArray(m_StructVersion.Value)) arData.Add(b);
                }

                // The remaining fields follow in fixed bit order, whatever their declaration
                // order. Changing this order requires the same change in FromByte.
                if ((fieldSelectorValue & 0x40) != 0) arData.Add(m_BaseConfig.Value);
                if ((fieldSelectorValue & 0x20) != 0) arData.Add(m_TorbetorLine.Value);
                if ((fieldSelectorValue & 0x10) != 0) arData.Add(m_NbUser.Value);
                if ((fieldSelectorValue & 0x08) != 0) arData.Add(m_NbMinUser.Value);
                if ((fieldSelectorValue & 0x04) != 0) arData.Add(m_NbAllUser.Value);

                // The collected bytes are copied into an exactly sized array. An all-zero selector
                // gives a zero-length array.
                byteData = new byte[arData.Count];
                arData.CopyTo(0, byteData, 0, arData.Count);
            }
            catch (Exception _Ex)
            {
                // Exceptions are logged and not rethrown, so the method can return null and
                // callers have to allow for it.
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
            // Decodes starting at offset 0 of the given array.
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
            // Start is the read cursor. It is returned as the index just past the last byte
            // consumed, so decodes can be chained; for example, starting at 10 with selector 0xFF
            // the method returns 17.
            int Start = _StartCounterSource;

            try
            {
                int fieldSelectorValue = Convert.ToInt32(m_FieldSelector[0]);

                if ((fieldSelectorValue & 0x80) != 0)
                {
                    // This needs two bytes at Start. A buffer that is too short throws
                    // IndexOutOfRangeException, which lands in the catch.
                    m_StructVersion.ForceValue = Converter.ByteArrayToUInt16(new byte[] { _ByteData[Start], _ByteData[Start + 1] });
                    Start += 2;
                }
                if ((fieldSelectorValue & 0x40) != 0) { m_BaseConfig.ForceValue = _ByteData[Start]; Start += 1; }
                if ((fieldSelectorValue & 0x20) != 0) { m_TorbetorLine.ForceValue = _ByteData[Start]; Start += 1; }
                if ((fieldSelectorValue & 0x10) != 0) { m_NbUser.ForceValue = _ByteData[Start]; Start += 1; }
                if ((fieldSelectorValue & 0x08) != 0) { m_NbMinUser.ForceValue = _ByteData[Start]; Start += 1; }
                if ((fieldSelectorValue & 0x04) != 0) { m_NbAllUser.ForceValue = _ByteData[Start]; Start += 1; }
            }
            catch (Exception _Ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, _Ex);
                // On failure the cursor jumps to the end of the buffer, so a caller walking it
                // stops. Fields decoded before the failure keep their new values.
                Start = _ByteData.Length;
            }
            return Start;
        }
        //----------------------------------------------
        #region IEquatable<ConfigBaseMulticam> Member

        public bool Equals(ConfigBaseMulticam other)
        {
            // Delegates to the Equals(object) overload, so equality means whatever that overload
            // defines for this type.
            return Equals((object)other);
        }

        #endregion
        #endregion
    }
}
