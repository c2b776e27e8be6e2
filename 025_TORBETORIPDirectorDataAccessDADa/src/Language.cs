/*
 * Describes one row of the Ressources table as a data object with three string values, ColumnName,
 * Name and Culture. Each value is held in its own DataPrimitif wrapper and exposed read-only
 * through a property carrying a FieldDBName mapping. The binding dictionaries and table name it
 * overrides are kept in static fields, so they are shared by every Language instance rather than
 * held per object.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [ Serializable ]
    [ TableDBName( "Ressources" ) ]
    internal class Language : DataObjectBase<IDALanguage, Language>, IDAPrivateLanguage
    {
        /// <summary>
        /// Implémentation de FieldDBNameAttribute
        /// </summary>
        [ FieldDBName( true, "ColumnName", true, false, true ) ]
        public DataPrimitif<string> ColumnName => m_ColumnName;

        [ FieldDBName( true, "Name", false, false, false ) ]
        public DataPrimitif<string> Name => m_Name;

        [ FieldDBName( true, "Culture", false, true, false ) ]
        public DataPrimitif<string> Culture => m_Culture;

        /// <summary>
        /// fin de l'implémentation
        /// </summary>
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ColumnName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Culture = new DataPrimitif<string>();

        #region Construction
        /// <summary>
        /// Passes the name "Language" to the base constructor, while the table attribute above
        /// names Ressources, so the two strings differ.
        /// </summary>
        public Language()
            : base( "Language" )
        { }
        #endregion

        #region Internal Members

        /// <summary>
        /// Starts null and stays so until something assigns it through the setter; because it is
        /// static, one assignment serves every instance.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get => s_PropertiesBinding;
            set => s_PropertiesBinding = value;
        }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get => s_DBPropertiesBinding; set => s_DBPropertiesBinding = value; }

        static string s_TableName = string.Empty;
        public override string TableName { get => s_TableName; set => s_TableName = value; }

        #endregion

    }

}
