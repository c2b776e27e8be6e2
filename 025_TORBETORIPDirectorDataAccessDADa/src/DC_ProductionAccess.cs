/*
 * Maps a user-to-production access row to an object: UserID and ProductionID both carry the same
 * leading flags, and IsProprio holds a boolean. Bindings and the table name are static and shared
 * across instances. The parameterised constructor runs the default one first and then fills the
 * three value wrappers.
 */
using System;
using System.Collections.Generic;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBNameAttribute("DC_ProductionAccess")]
    [Serializable]
    internal class DC_ProductionAccess : DataObjectBase<IDADC_ProductionAccess, DC_ProductionAccess>, IDADC_ProductionAccess
    {

        #region Attribute for Binding

        /// <summary>
        /// Static, so every DC_ProductionAccess instance shares this dictionary; it is null until
        /// assigned through the setter.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get => s_PropertiesBinding; set => s_PropertiesBinding = value; }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get => s_DBPropertiesBinding; set => s_DBPropertiesBinding = value; }

        /// <summary>
        /// One table name for the whole type, starting empty.
        /// </summary>
        static string s_TableName = string.Empty;
        public override string TableName { get => s_TableName; set => s_TableName = value; }
        

        #endregion

        #region Property

        /// <summary>
        /// UserID and ProductionID share the same flag pattern, which differs from IsProprio's in
        /// the third position.
        /// </summary>
        [FieldDBNameAttribute(true, "UserID", true, false, false, false, true)]
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> UserID
        {
            // No setter; values change through the wrapper's Value.
            get { return m_UserID; }
        }

        [FieldDBNameAttribute(true, "ProductionID", true, false, false, false, true)]
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> ProductionID
        {
            get { return m_ProductionID; }
        }

        [FieldDBNameAttribute(true, "IsProprio", false, false, false, false, true)]
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> IsProprio
        {
            get { return m_IsProprio; }
        }


        #endregion

        #region Member

        /// <summary>
        /// Wrappers are created eagerly so the properties never return null and the constructor
        /// below can assign Value directly.
        /// </summary>
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> m_UserID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();
        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> m_ProductionID = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>();

        protected TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool> m_IsProprio = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<bool>();


        #endregion

        #region Constructor
        /// <summary>
        /// Passes "EditAccess" as the class name to the base, with zero for both lengths.
        /// </summary>
        public DC_ProductionAccess()
            : base("EditAccess", 0, 0)
        {

        }

        /// <summary>
        /// Chains to the default constructor so the base is set up before the wrappers get their
        /// values; _editID is stored into ProductionID.
        /// </summary>
        public DC_ProductionAccess(int _userID, int _editID, bool _isProprio)
            : this()
        {
            m_UserID.Value = _userID;
            m_ProductionID.Value = _editID;
            m_IsProprio.Value = _isProprio;
        }
        #endregion

       
    }
}
