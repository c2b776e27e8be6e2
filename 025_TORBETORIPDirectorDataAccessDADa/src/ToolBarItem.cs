using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Drawing;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Persistent record for one toolbar button. ToolBarID refers to a ToolBar record and LayoutID
    /// to a layout. Unlike ToolBar, this class carries no TableDBName attribute, so the table name
    /// comes only from the string passed to the base constructor.
    /// </summary>
    [Serializable]
    class ToolBarItem : DataObjectBase<IDAToolBarItem, ToolBarItem>, IDAToolBarItem
    {
        /// <summary>
        /// Static backing store: all ToolBarItem instances share one map, kept apart from ToolBar's
        /// own static map because each class declares its own fields.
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
        /// Shared by every ToolBarItem instance; it starts empty and is only filled through this
        /// setter.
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
        /// The string passed to the base is the only table name given for this class, so renaming
        /// the table means changing it here.
        /// </summary>
        public ToolBarItem()
            : base("ToolBarItem")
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
        #region proprietes propre à DADOToolBarItem

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// Same flag pattern as Name in ToolBar, but for the link to the owning toolbar.
        /// </summary>
        [FieldDBName(true, "ToolBarID", false, false, false, false, true)]
        public DataPrimitif<Int32> ToolBarID
        {
            get
            {
                return m_ToolBarID;
            }
        }

        [FieldDBName(true, "LayoutID", false, false, false, false, true)]
        public DataPrimitif<Int32> LayoutID
        {
            get
            {
                return m_LayoutID;
            }
        }

        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<String> Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// Icon is the only field whose last flag is false and the only one stored as a wrapped
        /// object rather than a primitive; keep both in mind when moving it to another column type.
        /// </summary>
        [FieldDBName(true, "Icon", false, true, false, false, false)]
        public DataObject<ObjectWrapper<System.Drawing.Image>> Icon
        {
            get
            {
                return m_Icon;
            }
        }

        [FieldDBName(true, "Description", false, true, false, false, true)]
        public DataPrimitif<String> Description
        {
            get
            {
                return m_Description;
            }
        }
        #endregion
        #region Membres related to DataObjectProperties
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        protected DataPrimitif<int> m_ToolBarID = new DataPrimitif<int>();
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        protected DataPrimitif<int> m_LayoutID = new DataPrimitif<int>();
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        /// <summary>
        /// The image is held inside ObjectWrapper within a DataObject, not as a DataPrimitif, to
        /// match the Icon property type above.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        protected DataObject<ObjectWrapper<Image>> m_Icon = new DataObject<ObjectWrapper<Image>>();
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        #endregion
    }
}
