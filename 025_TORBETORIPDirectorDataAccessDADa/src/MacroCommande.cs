/*
 * Defines the macro command data object: four column properties, each a read-only view of a
 * protected DataPrimitif field mapped to a column by an attribute, plus per-class static binding
 * caches and a table name that the base class reads and writes through the overrides.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// A user's macro command (table MacroCommande): its number for the user, its action type and
    /// the command as XML, which the Logic's user macro commands (106) load and save.
    /// </summary>
    [ Serializable ]
    [ TableDBName( "MacroCommande" ) ]
    internal class MacroCommande : DataObjectBase<IDAMacroCommande, MacroCommande>, IDAMacroCommande
    {
        /// <summary>
        /// UserID and NumCommande both have true as the third attribute argument, while ActionType
        /// and XMLCommande do not.
        /// </summary>
        [ FieldDBName( true, "UserID", true, false, false ) ]
        public DataPrimitif<int> UserID => m_UserID;

        [ FieldDBName( true, "NumCommande", true, false, false ) ]
        public DataPrimitif<int> NumCommande => m_NumCommande;

        /// <summary>
        /// ActionType is a byte, so it can only hold values from 0 to 255.
        /// </summary>
        [ FieldDBName( true, "ActionType", false, false, false ) ]
        public DataPrimitif<byte> ActionType => m_ActionType;

        /// <summary>
        /// The command is held as a plain string, and nothing in this class parses it as XML.
        /// </summary>
        [ FieldDBName( true, "XMLCommande", false, false, false ) ]
        public DataPrimitif<string> XMLCommande => m_XMLCommande;

        protected DataPrimitif<int>    m_UserID      = new DataPrimitif<int>();
        protected DataPrimitif<int>    m_NumCommande = new DataPrimitif<int>();
        protected DataPrimitif<byte>   m_ActionType  = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_XMLCommande = new DataPrimitif<string>();

        public MacroCommande()
            : base( "MacroCommande" )
        {
        }

        /// <summary>
        /// These static fields are shared by all MacroCommande objects and start as null or an
        /// empty string until a value is assigned through the overrides.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get => s_PropertiesBinding; set => s_PropertiesBinding = value; }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get => s_DBPropertiesBinding; set => s_DBPropertiesBinding = value; }

        static string s_TableName = string.Empty;
        public override string TableName { get => s_TableName; set => s_TableName = value; }
    }
}
