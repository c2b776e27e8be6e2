/*
 * Data object for one row of the UserToken table. It holds an int ID, a user ID, a Guid token and
 * an expiry date, each in a DataPrimitif tagged with FieldDBName and a column name. The binding
 * maps and the table name live in static fields, so all UserToken instances share them; they start
 * as null and empty until set through the overridden properties. The class derives from
 * DataObjectBase directly, not from DataObjectBaseWithID, so that class's ID propagation in
 * FillObjects does not apply here.
 */
using System;
using System.Collections.Generic;
using System.Data.Metadata.Edm;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("UserToken")]
    internal class UserToken : DataObjectBase<IDAUserToken, UserToken>, IDAPrivateUserToken
    {
        #region internal member
        /// <summary>
        /// The holders are created per instance and exposed read-only, so callers change values
        /// through a holder, not by replacing it.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_UserID = new DataPrimitif<int>();
        protected DataPrimitif<Guid> m_Token = new DataPrimitif<Guid>();
        protected DataPrimitif<DateTime> m_ExpiryDate = new DataPrimitif<DateTime>();

        /// <summary>
        /// Null until assigned; code reading them before setup gets null.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// TableName returns this empty string until a setter assigns a name.
        /// </summary>
        private static string s_TableName = string.Empty;
        #endregion internal member

        #region constructors
        /// <summary>
        /// The type name goes to the base together with 0 for both numeric arguments, which
        /// DataObjectBaseWithID passes on as the user and application levels.
        /// </summary>
        public UserToken()
            : base("UserToken", 0, 0)
        {
        }
        #endregion constructors

        #region internal accessors

        #region IDAPrivateDataObject
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            // The setter writes a static, so assigning through one instance replaces the map for
            // every UserToken.
            set { s_PropertiesBinding = value; }
        }
        #endregion

        #endregion internal accessors

        #region IDAPrivateDataObject Members

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                // The setter writes a static as well, so it also replaces the map for every
                // UserToken.
                s_DBPropertiesBinding = value;
            }
        }

        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }

        #endregion

        #region IDAPrivateUserToken Membres

        [FieldDBName(true, "ID", true, false, true, false, true)]

        public DataPrimitif<int> ID
        {
            get
            {
                return (m_ID);
            }
        }

        [FieldDBName(true, "UserID", false, false, false, false, true)]
        
        public DataPrimitif<int> UserID
        {
            get
            {
                return (m_UserID);
            }
        }

        [FieldDBName(true, "Token", false, false, false, true, true)]
        
        public DataPrimitif<Guid> Token
        {
            get
            {
                return (m_Token);
            }
        }

        [FieldDBName(true, "ExpiryDate", false, true, false, false, true)]

        public DataPrimitif<DateTime> ExpiryDate
        {
            get
            {
                return (m_ExpiryDate);
            }
        }
        #endregion
    }
}
