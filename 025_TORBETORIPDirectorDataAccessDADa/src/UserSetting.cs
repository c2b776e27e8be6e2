namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


    #region UserSetting Object definition


    /// <summary>
    /// Class representing UserSetting object
    /// </summary>
    [TableDBNameAttribute("UserSetting")]


    [Serializable]
    internal class UserSetting : DataObjectBase<IDAUserSetting,UserSetting>, IDAUserSetting
    {



        #region Attributes definition

#region Dynamic attributes definition


#region primitive fields declaration

        /// <summary>
        /// Defines the setting identifier
        /// </summary>
        [FieldDBNameAttribute(true, "SettingID", true, false, true, false, false)]
        public DataPrimitif<System.Int32> SettingName { get { return m_SettingID; } }

        /// <summary>
        /// Unique identifier for the user specified
        /// </summary>
        [FieldDBNameAttribute(true, "UserID", true, false, true, false, false)]
        public DataPrimitif<System.Int32> UserID { get { return m_UserID; } }


        /// <summary>
        /// Defines the setting value
        /// </summary>
        [FieldDBNameAttribute(true, "Value", false, false, false, false, false)]
        public DataObject<System.String> Value { get { return m_Value; } }


        /// <summary>
        /// Defines the setting identifier
        /// </summary>
        protected DataPrimitif<System.Int32> m_SettingID = new DataPrimitif<System.Int32>();

        /// <summary>
        /// Unique identifier for the user specified
        /// </summary>
        protected DataPrimitif<System.Int32> m_UserID = new DataPrimitif<System.Int32>();


        /// <summary>
        /// Defines the setting value
        /// </summary>
        protected DataObject<System.String> m_Value = new DataObject<System.String>();
#endregion

#region class fields declaration

        #endregion
#endregion


        #region Static attributes definition

        /// <summary>
        /// Dictionnary of all DataObjectBaseBinding respresenting the property Object fields binding
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        /// <summary>
        /// Dictionnary of all DataObjectBaseBinding respresenting the DB fields binding
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        ///  Table name
        /// </summary>
        static private string s_TableName = string.Empty;


        #endregion


        #endregion

        #region Constructors definition

        /// <summary>
        /// Default constructor
        /// </summary>
        public UserSetting()
            : base("UserSetting", 0, 0)
        {
        }

        #endregion

        #region Properties definition

        /// <summary>
        /// DataProperties' binding Accessor
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding;} set { s_PropertiesBinding = value; } }

        /// <summary>
        /// DB fields' binding Accessor
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding;} set { s_DBPropertiesBinding = value; } }

        /// <summary>
        ///  Table name Accessor
        /// </summary>
        public override string TableName { get { return s_TableName;} set { s_TableName = value; } }


        #endregion

        #region methods definition


        #endregion
    }
    #endregion

}
