/*
 * Maps the Users table onto a data object whose columns are each held in a typed wrapper. Each
 * public property is read-only and returns a protected wrapper field created with the instance,
 * and its FieldDBName attribute ties it to a column name plus a set of flags. The binding
 * dictionaries and the table name live in static fields, reached through properties overridden
 * from DataObjectBase, so every Users instance shares them.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Serializable lets .NET serializers that honour the attribute handle instances, and
    /// TableDBNameAttribute names the table "Users".
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("Users")]
    class Users : DataObjectBase<IDAUsers, Users>, IDAPrivateUsers
    {
        #region Champs standards

        /// <summary>
        /// ID is the only column declared with the third and fifth attribute arguments set to true;
        /// any new column should copy the flag pattern of the column it resembles.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// Type differs from the ordinary columns only in its fourth argument, which is false here
        /// and true for Name through Email.
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.UserType, byte> Type
        {
            get
            {
                return m_Type;
            }
        }

        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get
            {
                return m_Name;
            }
        }

        [FieldDBName(true, "Login", false, true, false, false, true)]
        public DataPrimitif<string> Login
        {
            get
            {
                return m_Login;
            }
        }

        [FieldDBName(true, "Password", false, true, false, false, true)]
        public DataPrimitif<string> Password
        {
            get
            {
                return m_Password;
            }
        }

        [FieldDBName(true, "IsAdmin", false, true, false, false, true)]
        public DataPrimitif<bool> IsAdmin
        {
            get
            {
                return m_IsAdmin;
            }
        }

        [FieldDBName(true, "Language", false, true, false, false, true)]
        public DataPrimitif<string> Language
        {
            get
            {
                return m_Language;
            }
        }

        /// <summary>
        /// Status follows the same enum-over-byte pattern as Type, but keeps the ordinary column
        /// flags.
        /// </summary>
        [FieldDBName(true, "Status", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.UsersStatus, byte> Status
        {
            get
            {
                return m_Status;
            }
        }

        [FieldDBName(true, "Surname", false, true, false, false, true)]
        public DataPrimitif<String> Surname
        {
            get
            {
                return m_Surname;
            }
        }

        [FieldDBName(true, "Job", false, true, false, false, true)]
        public DataPrimitif<String> Job
        {
            get
            {
                return m_Job;
            }
        }

        [FieldDBName(true, "OfficePhone", false, true, false, false, true)]
        public DataPrimitif<String> OfficePhone
        {
            get
            {
                return m_OfficePhone;
            }
        }

        [FieldDBName(true, "OfficeExt", false, true, false, false, true)]
        public DataPrimitif<String> OfficeExt
        {
            get
            {
                return m_OfficeExt;
            }
        }

        [FieldDBName(true, "OfficeLocation", false, true, false, false, true)]
        public DataPrimitif<String> OfficeLocation
        {
            get
            {
                return m_OfficeLocation;
            }
        }

        [FieldDBName(true, "PrivatePhone", false, true, false, false, true)]
        public DataPrimitif<String> PrivatePhone
        {
            get
            {
                return m_PrivatePhone;
            }
        }

        [FieldDBName(true, "PrivateMobile", false, true, false, false, true)]
        public DataPrimitif<String> PrivateMobile
        {
            get
            {
                return m_PrivateMobile;
            }
        }

        [FieldDBName(true, "PrivateAddress", false, true, false, false, true)]
        public DataPrimitif<String> PrivateAddress
        {
            get
            {
                return m_PrivateAddress;
            }
        }

        [FieldDBName(true, "AdditionnalInfo", false, true, false, false, true)]
        public DataPrimitif<String> AdditionnalInfo
        {
            get
            {
                return m_AdditionnalInfo;
            }
        }

        [FieldDBName(true, "Email", false, true, false, false, true)]
        public DataPrimitif<String> Email
        {
            get
            {
                return m_Email;
            }
        }

        /// <summary>
        /// Guid is the only column declared with the last argument false, and like Type its fourth
        /// argument is false.
        /// </summary>
        [FieldDBName(true, "Guid", false, false, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get
            {
                return m_Guid;
            }
        }

        #endregion


        #region Variables

        /// <summary>
        /// Every wrapper is created when the object is built, so the getters never return null.
        /// Because the properties have no setters, callers change a value through the wrapper
        /// rather than by replacing it.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.UserType, byte> m_Type = new DataEnum<CIPRemoteConstants.UserType, byte>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataPrimitif<String> m_Login = new DataPrimitif<String>();
        protected DataPrimitif<String> m_Password = new DataPrimitif<String>();
        protected DataPrimitif<Boolean> m_IsAdmin = new DataPrimitif<Boolean>();
        protected DataPrimitif<String> m_Language = new DataPrimitif<String>();
        protected DataEnum<CIPRemoteConstants.UsersStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.UsersStatus, byte>();
        protected DataPrimitif<String> m_Surname = new DataPrimitif<String>();
        protected DataPrimitif<String> m_Job = new DataPrimitif<String>();
        protected DataPrimitif<String> m_OfficePhone = new DataPrimitif<String>();
        protected DataPrimitif<String> m_OfficeExt = new DataPrimitif<String>();
        protected DataPrimitif<String> m_OfficeLocation = new DataPrimitif<String>();
        protected DataPrimitif<String> m_PrivatePhone = new DataPrimitif<String>();
        protected DataPrimitif<String> m_PrivateMobile = new DataPrimitif<String>();
        protected DataPrimitif<String> m_PrivateAddress = new DataPrimitif<String>();
        protected DataPrimitif<String> m_AdditionnalInfo = new DataPrimitif<String>();
        protected DataPrimitif<String> m_Email = new DataPrimitif<String>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        #endregion

        /// <summary>
        /// Both accessors use a static field, so a dictionary set through any Users instance is
        /// seen by all of them; it stays null until something assigns it.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }

            set
            {
                s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Public counterpart of PropertiesBinding, kept in its own static field, so the two
        /// dictionaries can hold different bindings.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }

            set
            {
                s_DBPropertiesBinding = value;
            }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Starts empty; the overridden TableName reads and writes this static field, so setting it
        /// on one instance changes it for every Users.
        /// </summary>
        private static String s_TableName = String.Empty;
        public override String TableName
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

        /// <summary>
        /// Passes the table name "Users" and two zero arguments to the base constructor.
        /// </summary>
        public Users()
            : base("Users", 0, 0)
        {
        }

    }
}
