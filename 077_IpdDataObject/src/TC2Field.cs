using System;
using System.Collections.Generic;

using static RenlaNix.CIPRemoteConstants;

using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Timestamp linking a timecode seen on one camera of an LSM to a video field number.
    /// </summary>
    [Serializable]
    [TableDBName("TC2Field")]
    public class TC2Field : DataObjectBase
    {
        /// <summary>
        /// IpdDataObject can give a Static PropertiesBinding ref. It 's not threadsafe because it is static
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return TC2Field.s_PropertiesBinding; }
            set { TC2Field.s_PropertiesBinding = value; }
        }

        /// <summary>
        /// IpdDataObject can give a Static DBPropertiesBinding ref. It 's not threadsafe because it is static
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TC2Field.s_DBPropertiesBinding; }
            set { TC2Field.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Get or set TableName (no DB matching for this object)
        /// </summary>
        public override string TableName
        {
            get { return TC2Field.s_TableName; }
            set { TC2Field.s_TableName = value; }
        }

        /// <summary>
        /// Key in Database (primary Key)
        /// </summary>
        [FieldDBName(true, "LsmSerialNum", false, false, false, false, true)]
        public DataPrimitif<Int32> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }

        /// <summary>
        /// Liens avec le camera de la LSM.
        /// </summary>
        [FieldDBName(true, "Camera", false, false, false, false, true)]
        public DataPrimitif<char> Camera
        {
            get { return m_Camera; }
        }

        /// <summary>
        /// Time Code du timestamp.
        /// </summary>
        [FieldDBName(true, "TC", false, false, false, false, true)]
        public DataObject<TimeCode> TC
        {
            get { return m_TC; }
        }

        /// <summary>
        /// Type du time code depuis lequel est pris le time stamp (VITC, LTC, UMD, ...)
        /// </summary>
        [FieldDBName(true, "TcType", false, false, false, false, true)]
        public DataEnum<TC_PRIMARY, Byte> TcType
        {
            get { return m_TcType; }
        }

        /// <summary>
        /// Champ de la vidéo auquel correspond le timestamp.
        /// </summary>
        [FieldDBName(true, "Field", false, false, false, false, true)]
        public DataPrimitif<UInt32> Field
        {
            get { return m_Field; }
        }

        /// <summary>
        /// Serial number followed by the camera letter, for example 1234 and 'B' give "1234B". The
        /// text has no separator, so the key is only unique when serial numbers and camera values
        /// cannot run together.
        /// </summary>
        public string Key
        {
            get
            {
                // The key leaves out TC and Field, so several stamps from the same camera share
                // one key.
                return this.LsmSerialNum.Value.ToString() + this.Camera.Value.ToString();
            }
        }

        /// <summary>
        /// TorvoLin Types Definition
        /// </summary>
        protected DataPrimitif<Int32> m_LsmSerialNum = new DataPrimitif<Int32>();
        protected DataPrimitif<char> m_Camera = new DataPrimitif<char>();
        protected DataObject<TimeCode> m_TC = new DataObject<TimeCode>();
        protected DataEnum<TC_PRIMARY, Byte> m_TcType = new DataEnum<TC_PRIMARY, Byte>();
        protected DataPrimitif<UInt32> m_Field = new DataPrimitif<UInt32>();

        /// <summary>
        /// Create an instance of TC2Field with no parameter
        /// </summary>
        /// <returns>the TC2Field instance</returns>
        public TC2Field()
            : base("TC2Field", 0, 0)
        {

        }
        /// <summary>
        /// Conversion to byte. Foreach inherited class overides if need
        /// </summary>
        /// <returns>The converted object to byte[]</returns>
        public override byte[] ToByte()
        {
            // There is no byte form for this type; every call throws.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Fill fields by converting array of byte to the object. Foreach inherited class overides if need
        /// </summary>
        /// <param name="_ByteData">Array of byte to parse</param>
        /// <returns>The offset for next call</returns>
        public override Int32 FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Int32 FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}
