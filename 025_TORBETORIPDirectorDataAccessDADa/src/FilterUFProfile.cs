/*
 * Holds one user-field filter entry of a profile as a data object. The entry has an ID, a profile
 * ID, a meta-profile name, a profile name, a field name, a visibility flag and a UFProfileType,
 * each stored in a DataPrimitif or DataEnum wrapper behind a get-only property. Callers fill it in
 * one of two ways: through a parameter constructor, or by setting Value on the wrappers after the
 * parameterless constructor. The binding dictionaries and table name are held in static fields, so
 * every FilterUFProfile instance shares them.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NO_TABLE")]
    [Serializable()]
    internal class FilterUFProfile : DataObjectBase<IDAFilterUFProfile, FilterUFProfile>, IDAFilterUFProfile
    {
        #region Class members
       
        /// <summary>
        /// Binding
        /// </summary>        
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                // Because this dictionary is static, one instance serves the whole class. It is
                // null until some setter assigns it, so a reader that runs before that must allow
                // for null.
                return s_PropertiesBinding;
            }
            set
            {
                // Assigning through any instance replaces the dictionary that every other
                // FilterUFProfile instance sees.
                s_PropertiesBinding = value;

            }

        }
        override public Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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
        override public string TableName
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
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// This starts as an empty string, not as the name given in the TableDBName attribute, and
        /// stays so until the TableName setter is called.
        /// </summary>
        static private string s_TableName = string.Empty;

        /// <summary>
        /// Field initializers run before any constructor body, so every wrapper already exists when
        /// the parameter constructor writes its Value.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_MetaProfileName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ProfileName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_Visible = new DataPrimitif<bool>();
        protected DataEnum<CIPRemoteConstants.UFProfileType, byte> m_Type = new DataEnum<CIPRemoteConstants.UFProfileType,byte>();
        #endregion
        
        #region Public property

        /// <summary>
        /// Every property here carries the same FieldDBName argument list with an empty column
        /// name. Each getter returns the stored wrapper itself, so a change a caller makes to its
        /// Value is a change to this object.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> ProfileID
        {
            get { return m_ProfileID; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> MetaProfileName
        {
            get { return m_MetaProfileName; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> ProfileName
        {
            get { return m_ProfileName; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<bool> Visible
        {
            get { return m_Visible; }
        }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.UFProfileType, byte> Type
        {
            get { return m_Type; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public FilterUFProfile()
            : base("FilterUFProfile")
        {

        }
        /// <summary>
        /// Constructor with params
        /// </summary>
        /// <param name="_ID">ID in database</param>
        /// <param name="_ProfileID">ProfileID in database</param>
        /// <param name="_ProfileName">The profile name for query</param>
        /// <param name="_Name">The User Field name to filter</param>
        /// <param name="_Visible">The visible (query or result field)</param>
        public FilterUFProfile(Int32 _ID, Int32 _ProfileID, string _ProfileName, string _Name, bool _Visible):this(_ID, _ProfileID, "", _ProfileName, _Name, _Visible, CIPRemoteConstants.UFProfileType.Input)
        { 
            
        }
        /// <summary>
        /// Writes each argument into the Value of the matching wrapper. For example, the
        /// five-argument form called with (1, 7, "P", "N", true) arrives here with MetaProfileName
        /// set to "" and Type set to UFProfileType.Input.
        /// </summary>
        public FilterUFProfile(Int32 _ID, Int32 _ProfileID, string _MetaProfileName, string _ProfileName, string _Name, bool _Visible, CIPRemoteConstants.UFProfileType _Type)
        {
            m_ID.Value = _ID;
            m_ProfileID.Value = _ProfileID;
            m_ProfileName.Value = _ProfileName;
            m_Name.Value = _Name;
            m_Visible.Value = _Visible;

            m_MetaProfileName.Value = _MetaProfileName;
            m_Type.Value = _Type;
        }
        #endregion
    }
}
