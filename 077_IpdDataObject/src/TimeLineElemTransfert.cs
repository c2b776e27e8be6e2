/*
 * Holds a type byte and an untyped object for transfer between parts of the program; it takes part
 * in the DataObjectBase binding scheme but has no byte form, so ToByte returns null and FromByte
 * reports -1 whatever the input.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using RenlaNix;

namespace IpdDataObject
{
    [Serializable]
    public class TimelineElemTransfert : DataObjectBase
    {
        private byte m_type;
        /// <summary>
        /// Declared as object, so users must cast it; nothing here checks that its content matches
        /// Type.
        /// </summary>
        private object m_TLObject;

        /// <summary>
        /// Static like in TimelineElem, so one set of binding maps and one table name is shared by
        /// every instance of this class.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        #region specific properties
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            set { s_PropertiesBinding = value; }
            get { return s_PropertiesBinding; }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            set { s_DBPropertiesBinding = value; }
            get { return s_DBPropertiesBinding; }
        }
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        public byte Type { get { return m_type; } set { m_type = value; } }
        public object TLObject { get { return m_TLObject; } set { m_TLObject = value; } }
        #endregion

        public TimelineElemTransfert()
            : base("TimelineElemTransfert", 0,0)
        {
        }
        #region implementation des méthodes spécifique
        /// <summary>
        /// Returns null rather than an empty array, so callers must check for null before using the
        /// result.
        /// </summary>
        public override byte[] ToByte()
        {
            return null;
        }

        public override int FromByte(params System.Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads nothing and returns -1 for any start offset and data.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            return -1;
        }
        #endregion
    }
}
