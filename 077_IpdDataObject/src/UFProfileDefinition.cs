/*
 * Describes one field definition stored as a row of the UFProfileDefinition table: its ID, field
 * name, column name, type, field values, default value and one table name per profile kind. Each
 * value is wrapped in a DataPrimitif or DataEnum and mapped through FieldDBName attributes. Two
 * instance helpers derive names from these values: GetDefaultColumnName builds a column name from
 * the ID, and GetTableNameForType picks the table name matching a ProfileType. Two static helpers
 * query the same table by FieldName for a single scalar, building and destroying their own
 * database object on each call. The XML methods return fixed results and never read a node or
 * write data.
 */
using RenlaNix;
using CIpRemoteDb;
using IpdDataObject.Interfaces;
using CLog = global::Log.CLog;
using System;
using System.Collections.Generic;
using System.Xml;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using XMLReturnCode = RenlaNix.XMLReturnCode;
    [TableDBName("UFProfileDefinition")]
    [System.Serializable()]
    public class UFProfileDefinition : IpdDataObject.DataObjectBase, IUserField, IXMLProfile
    {
        private object m_DateTCCurrentValue;

        #region DataObjectBase definition

        /// <summary>
        /// The base class reaches this type's binding tables and table name only through these
        /// overrides. They are backed by static fields shared by all UFProfileDefinition instances,
        /// so setting one on any instance changes it for all; they start as null and an empty
        /// string.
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

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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
        #endregion

        /// <summary>
        /// ID is the only property whose attribute sets the third and fifth flags. The string
        /// argument on each mapped property matches the column names that GetTypeFromName and
        /// GetIDFromName query.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, false)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "AssetTableName", false, false, false, false, false)]
        public DataPrimitif<string> AssetTableName
        {
            get { return m_AssetTableName; }
        }

        [FieldDBName(true, "LogTableName", false, false, false, false, false)]
        public DataPrimitif<string> LogTableName
        {
            get { return m_LogTableName; }
        }

        [FieldDBName(true, "LogsheetTableName", false, false, false, false, false)]
        public DataPrimitif<string> LogsheetTableName
        {
            get { return m_LogsheetTableName; }
        }

        [FieldDBName(true, "PlaylistTableName", false, false, false, false, false)]
        public DataPrimitif<string> PlaylistTableName
        {
            get { return m_PlaylistTableName; }
        }

        [FieldDBName(true, "TimeLineTableName", false, false, false, false, false)]
        public DataPrimitif<string> TimeLineTableName
        {
            get { return m_TimeLineTableName; }
        }

        [FieldDBName(true, "EditTableName", false, false, false, false, false)]
        public DataPrimitif<string> EditTableName
        {
            get { return m_EditTableName; }
        }

        [FieldDBName(true,"DC_ProductionTableName" , false,false , false, false, false)]
        public DataPrimitif<string> DC_ProductionTableName {
            get { return m_DC_ProductionTableName; }
        }

        [FieldDBName(true, "FieldName", false, false, false, false, false)]
        public DataPrimitif<string> FieldName
        {
            get { return m_FieldName; }
        }

        [FieldDBName(true, "ColumnName", false, false, false, false, false)]
        public DataPrimitif<string> ColumnName
        {
            get { return m_ColumnName; }
        }

        /// <summary>
        /// Stored through a byte-backed DataEnum; GetTypeFromName reads this same FieldType column
        /// back as text and parses it into a UFType.
        /// </summary>
        [FieldDBName(true, "FieldType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.UFType, byte> FieldType
        {
            get { return m_FieldType; }
        }

        /// <summary>
        /// The fourth flag is true on FieldValues, DefaultValue, GenericDefinitionID, Description
        /// and ToBeDeleted, and false on every other mapped property.
        /// </summary>
        [FieldDBName(true, "FieldValues", false, true, false, false, false)]
        public DataPrimitif<string> FieldValues { get { return m_FieldValues; } }
        [FieldDBName(true, "DefaultValue", false, true, false, false, false)]
        public DataPrimitif<string> DefaultValue { get { return m_DefaultValue; } }
        [FieldDBName(true, "GenericDefinitionID", false, true, false, false, false)]
        public DataPrimitif<int> GenericDefinitionID { get { return m_GenericDefinitionID; } }
        /// <summary>Value being edited for this field; not a column.</summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> CurrentValue { get { return m_CurrentValue; } }
        [FieldDBName(true, "CreationDate", false, false, false, false, false)]
        public DataPrimitif<DateTime> CreationDate
        {
            get { return m_CreationDate; }
        }

        [FieldDBName(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

        [FieldDBName(true, "ToBeDeleted", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> ToBeDeleted
        {
            get { return m_ToBeDeleted; }
        }

        /// <summary>
        /// OldFieldType carries no FieldDBName attribute, unlike every other public property here,
        /// so it has no column name in this class's mapping; it holds only what code sets on its
        /// wrapper.
        /// </summary>
        public DataEnum<CIPRemoteConstants.UFType, byte> OldFieldType
        {
            get { return m_OldFieldType; }
        }

        #region données membres

        /// <summary>
        /// Each wrapper is created once per instance and handed out by a get-only property, so
        /// callers change values through the wrapper and never swap it. The helpers below test
        /// IsNull before reading Value.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_FieldValues = new DataPrimitif<string>();
        protected DataPrimitif<string> m_DefaultValue = new DataPrimitif<string>();
        protected DataPrimitif<int> m_GenericDefinitionID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_CurrentValue = new DataPrimitif<string>();
        protected DataPrimitif<string> m_AssetTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_LogTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_LogsheetTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_PlaylistTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_TimeLineTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_EditTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_DC_ProductionTableName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_FieldName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ColumnName = new DataPrimitif<string>();
        protected DataEnum<CIPRemoteConstants.UFType, byte> m_FieldType = new DataEnum<CIPRemoteConstants.UFType, byte>();
        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> m_ToBeDeleted = new DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte>();
        protected DataEnum<CIPRemoteConstants.UFType, byte> m_OldFieldType = new DataEnum<CIPRemoteConstants.UFType, byte>();
        #endregion

        //default CallBack to prevent cross callBack mecanism
        public UFProfileDefinition()
            : base("UFProfileDefinition", 0, 0)
        {
        }

        #region IPD stream Support
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        /// <summary>
        /// le nom de la colonne par default
        /// </summary>
        /// <returns></returns>
        public string GetDefaultColumnName()
        {
            // An empty string is the result both when ID is null and after a logged exception, so
            // callers cannot tell the two apart.
            string colName = "";
            try
            {
                if (!m_ID.IsNull)
                {
                    // For example, an ID of 42 gives "UF42"; nothing besides the "UF" prefix is
                    // added.
                    colName = "UF" + m_ID.Value;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(IpdDataObject.DataObjectBase.m_LogType, ex);
            }
            return colName;
        }

        /// <summary>
        /// retourne le nom de la table en fonction du type
        /// </summary>
        /// <param name="_Type"></param>
        /// <returns></returns>
        public string GetTableNameForType(CIPRemoteConstants.ProfileType _Type)
        {
            // An empty string is returned when the chosen name is null, when _Type matches none of
            // the seven cases (there is no default branch), or after a logged exception.
            string tablename = "";
            try
            {
                // Each case reads only its own field. ProfileType.Log with LogTableName set
                // returns that value, while the same call with LogTableName null returns "" even
                // if other table names are set.
                switch (_Type)
                {
                    case CIPRemoteConstants.ProfileType.Asset:
                        if (!m_AssetTableName.IsNull)
                        {
                            tablename = m_AssetTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.Log:
                        if (!m_LogTableName.IsNull)
                        {
                            tablename = m_LogTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.Logsheet:
                        if (!m_LogsheetTableName.IsNull)
                        {
                            tablename = m_LogsheetTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.Playlist:
                        if (!m_PlaylistTableName.IsNull)
                        {
                            tablename = m_PlaylistTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.TimeLine:
                        if (!m_TimeLineTableName.IsNull)
                        {
                            tablename = m_TimeLineTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.Edit:
                        if (!m_EditTableName.IsNull)
                        {
                            tablename = m_EditTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.DC_Production:
                        if (!m_DC_ProductionTableName.IsNull) {
                            tablename = m_DC_ProductionTableName.Value;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(IpdDataObject.DataObjectBase.m_LogType, ex);
            }
            return tablename;
        }

        #region interfaces IXMLMetadata

        /// <summary>
        /// Both encoders return null for every input without touching _doc, so callers receive
        /// nothing to append.
        /// </summary>
        public System.Xml.XmlNode EncodeXMLV1(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            //---normalement plus utilisé, ancienne version -----
            return null;
        }

        /// <summary>
        /// out la définition d'un UF
        /// </summary>
        /// <param name="_metadataCtrl">Controleur</param>
        /// <returns>element xml pret a etre inséré dans un document XmlDocument.AppendChild</returns>
        public System.Xml.XmlNode EncodeXMLV2(IMetadataController _metadataCtrl, XmlDocument _doc)
        {
            //--- normalement plus utilisé, c'est UFCatalogCache que l'on utilise pour exporter
            return null;
        }

        /// <summary>
        /// décode la définition
        /// </summary>
        /// <param name="_Node">T_StreamIdEntry</param>
        /// <returns>vrai si le décodage se passe bien</returns>
        public bool DecodeXMLV1(System.Xml.XmlNode _UFElement, out List<XMLReturnCode> _errors)
        {
            // The node is not read: the error list is always empty and the result always true.
            _errors = new List<XMLReturnCode>();
            //--------no profile to decode ,only construct a new 
            return true;
        }

        /// <summary>
        /// Unlike the two-argument decoders, this overload reports failure (false) with an empty
        /// error list for any input, whatever _decodeHeader is.
        /// </summary>
        public bool DecodeXMLV1(System.Xml.XmlNode _ProfileElement, out List<XMLReturnCode> _errors, bool _decodeHeader)
        {
            _errors = new List<XMLReturnCode>();
            return false;
        }

        /// <summary>
        /// décode la définition
        /// </summary>
        /// <param name="_Node">T_StreamIdEntry</param>
        /// <returns>vrai si le décodage se passe bien</returns>
        public bool DecodeXMLV2(System.Xml.XmlNode _Node, out List<XMLReturnCode> _errors)
        {
            // Same fixed result as the two-argument DecodeXMLV1: no node access, empty errors,
            // true.
            _errors = new List<XMLReturnCode>();
            //--------no profile to decode ,only construct a new 
            return true;
        }

        
        #endregion
        



        #region static methods
        public static CIPRemoteConstants.UFType GetTypeFromName(string _UFName)
        {
            object fieldTypeValue = null;
            string SQL = string.Empty;
            // Boolean is the fallback result: a non-OK query status, a failed Enum.Parse or any
            // other logged exception all return it. A caller therefore cannot tell a missing name
            // from a real Boolean field.
            RenlaNix.CIPRemoteConstants.UFType rt = CIPRemoteConstants.UFType.Boolean;
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                SQL = "SELECT FieldType FROM UFProfileDefinition WHERE FieldName = @1;";
                // A new database object is built on each call and destroyed in finally, so nothing
                // is held between calls.
                db = new CIpRemoteDb.CIpRemoteDb("GetTypeFromName", IpdDataObject.DataObjectBase.m_LogType);

                if (db.ExecScalar(ref fieldTypeValue, SQL, false, _UFName) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Enum.Parse accepts the stored number as text, so a byte column value maps
                    // directly to UFType. A value outside the enum still parses into an undefined
                    // UFType; an OK return with a null fieldTypeValue throws, which is caught and logged.
                    rt = (RenlaNix.CIPRemoteConstants.UFType)Enum.Parse(typeof(RenlaNix.CIPRemoteConstants.UFType), fieldTypeValue.ToString());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(IpdDataObject.DataObjectBase.m_LogType, ex);
            }
            finally
            {
                // Destroy runs inside its own try, so a failure while releasing the object is
                // logged rather than thrown, and the already computed rt is still returned.
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(IpdDataObject.DataObjectBase.m_LogType, ex);
                }
            }
            return rt;
        }

        /// <summary>
        /// Returns the ID of the row whose FieldName equals _UFName, using the same query pattern
        /// as GetTypeFromName.
        /// </summary>
        public static int GetIDFromName(string _UFName)
        {
            object idValue = null;
            // int.MinValue marks "not found". It survives a non-OK status and any exception raised
            // before TryParse, such as an OK status with a null idValue.
            int rt = int.MinValue;
            string SQL = string.Empty;
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                SQL = "SELECT ID FROM UFProfileDefinition WHERE FieldName = @1;";
                db = new CIpRemoteDb.CIpRemoteDb("GetTypeFromName", IpdDataObject.DataObjectBase.m_LogType);

                if (db.ExecScalar(ref idValue, SQL, false, _UFName) == TorvoLinReturnCode.General.Default.OK)
                {
                    // TryParse sets rt to 0 when the text is not a valid int, so a non-numeric
                    // result returns 0 rather than int.MinValue; a value such as 17 returns 17.
                    int.TryParse(idValue.ToString(), out rt);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(IpdDataObject.DataObjectBase.m_LogType, ex);
            }
            finally
            {
                // As in GetTypeFromName, the database object is released in its own try, so a
                // release failure cannot replace the result.
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(IpdDataObject.DataObjectBase.m_LogType, ex);
                }
            }
            return rt;
        }
        #endregion

        /// <summary>
        /// Static storage behind the three overrides at the top of the class. Each data-object
        /// class declares its own copies, so these belong to UFProfileDefinition alone.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}
