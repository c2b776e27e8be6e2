using System;
using System.Collections.Generic;

using CIpRemoteDb;
using CLog = global::Log.CLog;
using TorvoLinReturnCode;

using TorvoLinReturnCode.General;

using RenlaNix;
using static RenlaNix.CConvert;
using System.Data.SqlClient;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// This class contain all information about mark that the user could create.
    /// UserMarks are :
    /// 1 in mark
    /// 2 out mark
    /// 3 akin mark
    /// </summary>
    [Serializable]
    [TableDBName("AE_UserMarks")]
    public class AE_UserMarks : DataObjectBase
    {
        #region Properties
        #region Property
        /// <summary>
        /// The properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // The binding dictionaries are static, so every AE_UserMarks instance shares one set,
            // and a value set here applies to all of them.
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        /// <summary>
        /// The DB properties binding dictionary
        /// This field is set as internal, thus it cannot be accessed from other assemblies
        /// but can be accessed from tests using InternalsVisibleTo attribute
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        #endregion
        #region TableName
        /// <summary>
        /// The table name is static as well, so setting it on one instance changes it for every
        /// AE_UserMarks.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion
        #region TimelineId
        /// <summary>
        /// Timeline [PK]
        /// </summary>
        [FieldDBName(true, "TimelineId", true, false, true, false, true)]
        public DataPrimitif<int> TimelineId
        {
            get { return this.m_TimelineId; }
        }
        #endregion
        #region IRQIn
        /// <summary>
        /// In Request
        /// </summary>
        [FieldDBName(true, "IRQIn", true, false, false, false, true)]
        public DataPrimitif<UInt32> IRQIn
        {
            get { return this.m_IRQIn; }
        }
        #endregion
        #region Type
        /// <summary>
        /// 1 = In
        /// 2 = Out
        /// 3 = Akin
        /// </summary>
        [FieldDBName(true, "Type", true, false, false, false, false)]
        public DataPrimitif<byte> Type
        {
            get { return this.m_Type; }
        }
        #endregion
        #endregion //Properties
        #region Constructor
        /// <summary>
        /// The table name passed to the base matches the TableDBName attribute on the class.
        /// </summary>
        public AE_UserMarks()
            : base("AE_UserMarks", false, false)
        {
            
        }
        #endregion
        #region Protected Members
        /// <summary>
        /// Timeline [PK]
        /// </summary>
        protected DataPrimitif<int> m_TimelineId = new DataPrimitif<int>();
        /// <summary>
        /// In Request
        /// </summary>
        protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();
        /// <summary>
        /// 1 = In
        /// 2 = Out
        /// 3 = Akin
        /// </summary>
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        #endregion
        #region Methods
        /// <summary>
        /// User marks are not packed into bytes; this method and both FromByte overloads always
        /// throw.
        /// </summary>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #region Static Members
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts empty; the code here never assigns it a value.
        /// </summary>
        private static string s_TableName = "";
        #endregion
    }
}
