/*
 * Maps one row of the UserSessionProfiles table: a user ID plus six integer profile columns for
 * logsheet meta, asset, playlist, timeline, edit and production. The row is held in DataPrimitif
 * wrappers that DataObjectBase reads through the FieldDBName attributes. As in the other data
 * objects, the binding dictionaries and table name are static, so every instance shares them
 * through the overridden properties. No SQL is written here, so reading and writing rows relies
 * entirely on the base class.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using CIpDbParamManager;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using CLog = global::Log.CLog;
using static RenlaNix.CIPRemoteConstants;
using CIpRemoteDb;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    [TableDBName("UserSessionProfiles")]
    public class UserSessionProfiles : DataObjectBase
    {
        #region Internal


        /// <summary>
        /// Returns and stores the class-level dictionary, so the base class fills it once and every
        /// UserSessionProfiles instance reuses it.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get 
            { 
                return UserSessionProfiles.s_PropertiesBinding; 
            }
            set { UserSessionProfiles.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get 
            { 
                return UserSessionProfiles.s_DBPropertiesBinding; 
            }
            set { UserSessionProfiles.s_DBPropertiesBinding = value; }
        }
        #endregion

        #region Public

        /// <summary>
        /// Null until assigned through the PropertiesBinding setter; the DB-side dictionary below
        /// follows the same rule through its own setter.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts empty and changes only through the TableName setter.
        /// </summary>
        private static string s_TableName = "";



        public override string TableName
        {
            get 
            {
                return UserSessionProfiles.s_TableName; 
            }
            set 
            { 
                UserSessionProfiles.s_TableName = value; 
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// UserID is the only column whose attribute differs from the six profile columns in its
        /// third and fourth arguments.
        /// </summary>
        [FieldDBName(true, "UserID", true, false, false, false, false)]
        public DataPrimitif<int> UserID
        {
            get { return m_UserID; }
        }

        /// <summary>
        /// Each profile column holds an int and is read-only at the property level; values are
        /// changed through the wrapper's Value.
        /// </summary>
        [FieldDBName(true, "LogsheetMetaProfile", false, true, false, false, false)]
        public DataPrimitif<int> LogsheetMetaProfile
        {
            get { return m_LogsheetMetaProfile; }
        }

        [FieldDBName(true, "AssetProfile", false, true, false, false, false)]
        public DataPrimitif<int> AssetProfile
        {
            get { return m_AssetProfile; }
        }

        [FieldDBName(true, "PlaylistProfile", false, true, false, false, false)]
        public DataPrimitif<int> PlaylistProfile
        {
            get { return m_PlaylistProfile; }
        }

        [FieldDBName(true, "TimeLineProfile", false, true, false, false, false)]
        public DataPrimitif<int> TimeLineProfile
        {
            get { return m_TimeLineProfile; }
        }

        [FieldDBName(true, "EditProfile", false, true, false, false, false)]
        public DataPrimitif<int> EditProfile
        {
            get { return m_EditProfile; }
        }

        [FieldDBName(true, "DC_ProductionProfile", false, true, false, false, false)]
        public DataPrimitif<int> DC_ProductionProfile
        {
            get { return m_DC_ProductionProfile; }
        }

        #endregion

        #region Properties


        /// <summary>
        /// Each wrapper is created with the instance, so no property getter returns null.
        /// </summary>
        protected DataPrimitif<int> m_UserID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_LogsheetMetaProfile = new DataPrimitif<int>();
        protected DataPrimitif<int> m_AssetProfile = new DataPrimitif<int>();
        protected DataPrimitif<int> m_PlaylistProfile = new DataPrimitif<int>();
        protected DataPrimitif<int> m_TimeLineProfile = new DataPrimitif<int>();
        protected DataPrimitif<int> m_EditProfile = new DataPrimitif<int>();
        protected DataPrimitif<int> m_DC_ProductionProfile = new DataPrimitif<int>();

        #endregion

        #region Constructor

        /// <summary>
        /// Passes the table name and two zeros to the base constructor, as the other data objects
        /// do.
        /// </summary>
        public UserSessionProfiles()
            : base("UserSessionProfiles", 0, 0)
        {
        }
        #endregion

        #region Method

        #region Internal

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Int32 FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #region Public


        #endregion

        #endregion
    }
}
