using System;
using System.Collections.Generic;

using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CConvert;

using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Pending target job: which asset (AssetID) the job works on and which target (TargetID) it
    /// goes to. It has no byte form; only the database binding carries it.
    /// </summary>
    [Serializable]
    [TableDBName("TargetToDo")]
    public class TargetToDo : DataObjectBase
    {
        /// <summary>
        /// IpdDataObject can give a Static PropertiesBinding ref. It 's not threadsafe because it is static
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return TargetToDo.s_PropertiesBinding; }
            set { TargetToDo.s_PropertiesBinding = value; }
        }

        /// <summary>
        /// IpdDataObject can give a Static DBPropertiesBinding ref. It 's not threadsafe because it is static
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TargetToDo.s_DBPropertiesBinding; }
            set { TargetToDo.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Get or set TableName (no DB matching for this object)
        /// </summary>
        public override string TableName
        {
            get { return TargetToDo.s_TableName; }
            set { TargetToDo.s_TableName = value; }
        }

        /// <summary>
        /// Key in Database. Unique.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            // Primary key, flagged by the third argument of FieldDBName set to true.
            get { return m_ID; }
        }

        /// <summary>
        /// AssetID of AssetItem that the job works on (XmlUnit)
        /// </summary>
        [FieldDBName(true, "AssetID", false, false, false, false, true)]
        public DataPrimitif<Int32> AssetID
        {
            get { return m_AssetID; }
        }

        /// <summary>
        /// TargetID of the figuring target that the job works on.
        /// </summary>
        [FieldDBName(true, "TargetID", false, false, false, false, true)]
        public DataPrimitif<Int32> TargetID
        {
            get { return m_TargetID; }
        }

        /// <summary>
        /// TorvoLin Types Definition
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_AssetID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_TargetID = new DataPrimitif<Int32>();


        /// <summary>
        /// Create an instance of TargetToDo with no parameter
        /// </summary>
        /// <returns>the TargetToDo instance</returns>
        public TargetToDo()
            : base("TargetToDo", 0, 0)
        {
        }

        /// <summary>
        /// Conversion to byte. Foreach inherited class overides if need
        /// </summary>
        /// <returns>The converted object to byte[]</returns>
        public override byte[] ToByte()
        {
            // Byte exchange is not available for this type; any call throws, so it must not be put
            // inside a list that is serialized.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Fill fields by converting array of byte to the object. Foreach inherited class overides if need
        /// </summary>
        /// <param name="_ByteData">Array of byte to parse</param>
        /// <returns>The offset for next call</returns>
        public override Int32 FromByte(params byte[] _ByteData)
        {
            // Throws like ToByte; there is no byte layout to read.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Fill fields by converting array of byte to the object. Foreach inherited class overides if need
        /// </summary>
        /// <param name="_StartCounterSource">Array of byte start index</param>
        /// <param name="_ByteData">Array of byte to parse</param>
        /// <returns>The offset for next call</returns>
        public override Int32 FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}
