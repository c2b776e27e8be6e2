using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Maps one audio assignment row, naming the audio source placed at an Index within a settings
    /// set.
    /// </summary>
    [Serializable]
    [TableDBName("DC_AudioAssigment")]
    internal class DC_AudioAssigment : DataObjectBase<IDADC_AudioAssigment, DC_AudioAssigment>, IDAPrivateDC_AudioAssigment
    {
        #region Members

        #region Virtual columns (corresponding to Database Columns)

        protected DataPrimitif<int> m_SourceID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_DCSettingsID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Index = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

        #endregion Virtual columns (corresponding to Database Columns)

        #endregion Members

        #region Constructor

        public DC_AudioAssigment()
          : this("DC_AudioAssigment", 0, 0)
        {
        }

        /// <summary>
        /// Protected so a derived class can pass its own class name and lengths to the base.
        /// </summary>
        protected DC_AudioAssigment(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
          : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
        }

        #endregion Constructor

        #region Accessors

        /// <summary>
        /// Associate all [property ; DBPropertyBindingAttribute or DBPropertyMergedBindingAttribute] for current class
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        /// <summary>
        /// Associate all [DBProperty name ; DBPropertyBindingAttribute for current class + DBPropertyMergedBindingAttribute fathers' class]
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        /// <summary>
        /// Represent the Name of the table it matches in the Database (FireBird ex :"PROVIDERMETADATA")
        /// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #region DB properties

        /// <summary>
        /// SourceID, DCSettingsID and Index share the third flag, with DCSettingsID alone also
        /// flagged in the sixth position; Name differs and is flagged in the fourth instead.
        /// </summary>
        [FieldDBName(true, "SourceID", true, false, false, false, true)]
        public DataPrimitif<int> SourceID { get { return m_SourceID; } }
        [FieldDBName(true, "DCSettingsID", true, false, false, true, true)]
        public DataPrimitif<int> DCSettingsID { get { return m_DCSettingsID; } }
        /// <summary>
        /// Index is a byte, so a settings set can address at most 256 audio slots, from 0 to 255.
        /// </summary>
        [FieldDBName(true, "Index", true, false, false, false, true)]
        public DataPrimitif<byte> Index { get { return m_Index; } }
        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name { get { return m_Name; } }

        #endregion DB properties

        #endregion Accessors

        #region Static

        // There will be only 1 Dictionary in memory for all the [property ; DBPropertyBindingAttribute or DBPropertyMergedBindingAttribute] of the class
        // The accessor SetEntryAssembly will set the dictionary when it will be empty
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        // There will be only 1 Dictionary in memory for all the [DBProperty name ; DBPropertyBindingAttribute] of the class + DBPropertyMergedBindingAttribute of all the fathers
        // The accessor SetEntryAssembly will set the dictionary when it will be empty
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// The static bindings are shared by every instance, including those of derived classes
        /// unless they override these accessors.
        /// </summary>
        private static string s_TableName = string.Empty;

        #endregion Static
    }
}
