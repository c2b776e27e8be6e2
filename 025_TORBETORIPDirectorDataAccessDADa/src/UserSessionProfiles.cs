namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #region Object UserSessionProfiles definition


    /// <summary>
    /// Class representing UserSessionProfiles object
    /// </summary>
    [TableDBNameAttribute("UserSessionProfiles")]


    [Serializable]
    internal class UserSessionProfiles : DataObjectBase<IDAUserSessionProfiles, UserSessionProfiles>, IDAUserSessionProfiles
    {


        #region Attributes definition

        #region Dynamic attributes definition


        #region primitive fields declaration


        /// <summary>
        /// define the user ID
        /// </summary>
        [FieldDBNameAttribute(true, "UserID", true, false, false, false, false)]
        public DataPrimitif<System.Int32> UserID { get { return m_UserID; } }

        /// <summary>
        /// LogsheetMeta Id of session profile
        /// </summary>
        [FieldDBNameAttribute(true, "LogsheetMetaProfile", false, true, false, false, false)]
        public DataPrimitif<System.Int32> LogsheetMetaProfile { get { return m_LogsheetMetaProfile; } }

        /// <summary>
        /// Asset profile Id of session profile
        /// </summary>
        [FieldDBNameAttribute(true, "AssetProfile", false, true, false, false, false)]
        public DataPrimitif<System.Int32> AssetProfile { get { return m_AssetProfile; } }

        /// <summary>
        /// Playlist profile Id of session profile
        /// </summary>
        [FieldDBNameAttribute(true, "PlaylistProfile", false, true, false, false, false)]
        public DataPrimitif<System.Int32> PlaylistProfile { get { return m_PlaylistProfile; } }


        /// <summary>
        /// Timeline profile Id of session profile
        /// </summary>
        [FieldDBNameAttribute(true, "TimeLineProfile", false, true, false, false, false)]
        public DataPrimitif<System.Int32> TimeLineProfile { get { return m_TimeLineProfile; } }

        /// <summary>
        /// Edit profile Id of session profile
        /// </summary>
        [FieldDBNameAttribute(true, "EditProfile", false, true, false, false, false)]
        public DataPrimitif<System.Int32> EditProfile { get { return m_EditProfile; } }

        /// <summary>
        /// Production profile Id of session profile
        /// </summary>
        [FieldDBNameAttribute(true, "DC_ProductionProfile", false, true, false, false, false)]
        public DataPrimitif<System.Int32> DC_ProductionProfile { get { return m_DC_ProductionProfile; } }


        /// <summary>
        /// define the user ID
        /// </summary>
        protected DataPrimitif<System.Int32> m_UserID = new DataPrimitif<System.Int32>();

        /// <summary>
        /// LogsheetMeta Id of session profile
        /// </summary>
        protected DataPrimitif<System.Int32> m_LogsheetMetaProfile = new DataPrimitif<System.Int32>();

        /// <summary>
        /// Asset profile Id of session profile
        /// </summary>
        protected DataPrimitif<System.Int32> m_AssetProfile = new DataPrimitif<System.Int32>();

        /// <summary>
        /// Playlist profile Id of session profile
        /// </summary>
        protected DataPrimitif<System.Int32> m_PlaylistProfile = new DataPrimitif<System.Int32>();


        /// <summary>
        /// Timeline profile Id of session profile
        /// </summary>
        protected DataPrimitif<System.Int32> m_TimeLineProfile = new DataPrimitif<System.Int32>();

        /// <summary>
        /// Edit profile Id of session profile
        /// </summary>
        protected DataPrimitif<System.Int32> m_EditProfile = new DataPrimitif<System.Int32>();

        /// <summary>
        /// Production profile Id of session profile
        /// </summary>
        protected DataPrimitif<System.Int32> m_DC_ProductionProfile = new DataPrimitif<System.Int32>();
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
        public UserSessionProfiles()
            : base("UserSessionProfiles", 0, 0)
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
