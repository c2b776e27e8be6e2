using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Persistent record for one user toolbar, mapped to the ToolBar table. Each DataPrimitif field
    /// below is exposed through a get-only property, so callers change values through the returned
    /// field object, never by replacing it.
    /// </summary>
    [Serializable]
    [TableDBName("ToolBar")]
    class ToolBar : DataObjectBase<IDAToolBar, ToolBar>, IDAToolBar
    {
        /// <summary>
        /// Static backing store: every ToolBar instance shares one binding map, so a set here
        /// changes the mapping for all instances of this class.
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
        /// Same sharing rule as PropertiesBinding, but keyed by database column name, so rows read
        /// from the table can be matched to their property.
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

        /// <summary>
        /// Shared by all ToolBar instances; it starts empty and is only filled through this setter.
        /// </summary>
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

        #region constructor

        /// <summary>
        /// The string passed to the base must stay in step with the TableDBName attribute above,
        /// since both name the same table.
        /// </summary>
        public ToolBar()
            : base("ToolBar")
        {
        }

        #endregion
        #region structure de base

        /// <summary>
        /// Dictionnaire des bindings de la classe DataObject. Le Dictionnaire fait la correspondance de la propriete definie dans
        /// la classe et de son membre DataObjectBaseBinding qui definit comment la propriete sera sauvegardée et elle est lue de la base
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Dictionnaire des bindings de la classe DataObject. Le Dictionnaire fait la correspondance du nom de la base de donnée 
        /// et du membre DataObjectBaseBinding qui definit comment la propriete sera sauvegardée et elle est lue de la base 
        /// (facilite la lecture)
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Nom de de la table (table de l'attribut TableDBNameAttribute de la classe instanciée)
        /// </summary>
        private static string s_TableName = string.Empty;
        #endregion
        #region proprietes propre à DADOToolBar

        /// <summary>
        /// Bound to the ID column. Its flag pattern is the only one of the three with the second
        /// flag set, and the same pattern marks ID in ToolBarItem.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get
            {
                return m_ID;
            }
        }

        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// Date differs from Name only in the third flag; keep the flags in step with the column
        /// definition when editing.
        /// </summary>
        [FieldDBName(true, "Date", false, true, false, false, true)]
        public DataPrimitif<DateTime> Date
        {
            get
            {
                return m_Date;
            }
        }
        #endregion
        #region Membres related to DataObjectProperties
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        protected DataPrimitif<DateTime> m_Date = new DataPrimitif<DateTime>();
        #endregion
    }
}
