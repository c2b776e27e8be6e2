/*
 * Maps one row of the "UFProfileDefinition" table to a data object. The row holds an ID, one table
 * name per profile type, field and column names, a byte-backed field type, a creation date, a
 * description and a deletion flag. The binding dictionaries and table name are static, so every
 * instance shares them through the base-class property overrides. GetTableNameForType picks the
 * table-name field matching a profile type, and GetDefaultColumnName derives a column name from
 * the ID. PrivateSaveIntoDB fills null columns with defaults and then hands the save to the base
 * class.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   [Serializable]
   [TableDBName("UFProfileDefinition")]
   internal class UFProfileDefinition : DataObjectBase<IDAUFProfileDefinition, UFProfileDefinition>, IDAPrivateUFProfileDefinition
   {
      #region Properties
      /// <summary>
      /// Static storage behind the PropertiesBinding override, so a value set through any one
      /// instance is seen by all instances; it stays null until something assigns it.
      /// </summary>
      static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
      internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
      {
         get { return s_PropertiesBinding; }
         set { s_PropertiesBinding = value; }
      }
      /// <summary>
      /// Same sharing rule as s_PropertiesBinding: one static dictionary for the whole class, null
      /// until assigned.
      /// </summary>
      static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
      public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
      {
         get { return s_DBPropertiesBinding; }
         set { s_DBPropertiesBinding = value; }
      }
      /// <summary>
      /// Shared static table name, starting as an empty string; the TableName setter on any
      /// instance changes it for every instance.
      /// </summary>
      static private string s_TableName = string.Empty;
      public override string TableName
      {
         get { return s_TableName; }
         set { s_TableName = value; }
      }
      #endregion

      #region Attributs
      protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
      [FieldDBName(true, "ID", true, false, true, false, false)]
      public DataPrimitif<int> ID { get { return m_ID; } }
      protected DataPrimitif<string> m_AssetTableName = new DataPrimitif<string>();
      [FieldDBName(true, "AssetTableName", false, false, false, false, false)]
      public DataPrimitif<string> AssetTableName { get { return m_AssetTableName; } }
      protected DataPrimitif<string> m_LogTableName = new DataPrimitif<string>();
      [FieldDBName(true, "LogTableName", false, false, false, false, false)]
      public DataPrimitif<string> LogTableName { get { return m_LogTableName; } }
      protected DataPrimitif<string> m_LogsheetTableName = new DataPrimitif<string>();
      [FieldDBName(true, "LogsheetTableName", false, false, false, false, false)]
      public DataPrimitif<string> LogsheetTableName { get { return m_LogsheetTableName; } }
      protected DataPrimitif<string> m_PlaylistTableName = new DataPrimitif<string>();
      [FieldDBName(true, "PlaylistTableName", false, false, false, false, false)]
      public DataPrimitif<string> PlaylistTableName { get { return m_PlaylistTableName; } }
      protected DataPrimitif<string> m_TimeLineTableName = new DataPrimitif<string>();
      [FieldDBName(true, "TimeLineTableName", false, false, false, false, false)]
      public DataPrimitif<string> TimeLineTableName { get { return m_TimeLineTableName; } }
      protected DataPrimitif<string> m_EditTableName = new DataPrimitif<string>();
      [FieldDBName(true, "EditTableName", false, false, false, false, false)]
      public DataPrimitif<string> EditTableName { get { return m_EditTableName; } }
      protected DataPrimitif<string> m_DC_ProductionTableName = new DataPrimitif<string>();
      [FieldDBName(true, "DC_ProductionTableName", false, false, false, false, false)]
      public DataPrimitif<string> DC_ProductionTableName { get { return m_DC_ProductionTableName; } }
      protected DataPrimitif<string> m_FieldName = new DataPrimitif<string>();
      [FieldDBName(true, "FieldName", false, false, false, false, false)]
      public DataPrimitif<string> FieldName { get { return m_FieldName; } }
      protected DataPrimitif<string> m_ColumnName = new DataPrimitif<string>();
      [FieldDBName(true, "ColumnName", false, false, false, false, false)]
      public DataPrimitif<string> ColumnName { get { return m_ColumnName; } }
      /// <summary>
      /// The enum value is carried with byte as the second type argument, unlike the int and string
      /// primitives above.
      /// </summary>
      protected DataEnum<CIPRemoteConstants.UFType, byte> m_FieldType = new DataEnum<CIPRemoteConstants.UFType, byte>();
      [FieldDBName(true, "FieldType", false, false, false, false, false)]
      public DataEnum<CIPRemoteConstants.UFType, byte> FieldType { get { return m_FieldType; } }
      protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
      [FieldDBName(true, "CreationDate", false, false, false, false, false)]
      public DataPrimitif<DateTime> CreationDate { get { return m_CreationDate; } }
      protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
      /// <summary>
      /// Description and ToBeDeleted are the only columns whose fourth attribute flag is true;
      /// every other column here has it false.
      /// </summary>
      [FieldDBName(true, "Description", false, true, false, false, false)]
      public DataPrimitif<string> Description { get { return m_Description; } }
      protected DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> m_ToBeDeleted = new DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte>();
      [FieldDBName(true, "ToBeDeleted", false, true, false, false, false)]
      public DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> ToBeDeleted { get { return m_ToBeDeleted; } }
      /// <summary>
      /// Unlike every field above, OldFieldType carries no FieldDBName attribute, so it is not
      /// tagged with a column mapping like the others.
      /// </summary>
      protected DataEnum<CIPRemoteConstants.UFType, byte> m_OldFieldType = new DataEnum<CIPRemoteConstants.UFType, byte>();
      public DataEnum<CIPRemoteConstants.UFType, byte> OldFieldType { get { return m_OldFieldType; } }
      #endregion      

      /// <summary>
      /// Passes the class's table name and two zeros to the base constructor; the static bindings
      /// are not set here.
      /// </summary>
      public UFProfileDefinition() : base("UFProfileDefinition", 0, 0)
      {
      }

      /// <summary>
      /// Builds a column name by prefixing the ID with "UF", so ID 12 gives "UF12". A null ID, or
      /// any exception (which is logged), yields an empty string instead.
      /// </summary>
      public string GetDefaultColumnName()
      {
         string l_return = string.Empty;
         try
         {
            if (!m_ID.IsNull)
            {
               l_return = "UF" + m_ID.Value;
            }
         }
         catch (Exception e)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
         }
         return l_return;
      }

        /// <summary>
        /// Returns the table-name field that matches the given profile type. The result is empty
        /// when that field is null, when the type has no case below, or when an exception occurs
        /// (it is logged).
        /// </summary>
        public string GetTableNameForType(TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ProfileType _type)
        {
            string l_return = string.Empty;
            try
            {
                switch (_type)
                {
                    case CIPRemoteConstants.ProfileType.CLIP_ASSET:
                        if (!m_AssetTableName.IsNull)
                        {
                            l_return = m_AssetTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.LOG:
                        if (!m_LogTableName.IsNull)
                        {
                            l_return = m_LogTableName.Value;
                        }
                        break;
                    // LIVE reads the logsheet table name, not LogTableName, which belongs to LOG.
                    case CIPRemoteConstants.ProfileType.LIVE:
                        if (!m_LogsheetTableName.IsNull)
                        {
                            l_return = m_LogsheetTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.PLAYLIST:
                        if (!m_PlaylistTableName.IsNull)
                        {
                            l_return = m_PlaylistTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.TIMELINE:
                        if (!m_TimeLineTableName.IsNull)
                        {
                            l_return = m_TimeLineTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.EDIT:
                        if (!m_EditTableName.IsNull)
                        {
                            l_return = m_EditTableName.Value;
                        }
                        break;
                    case CIPRemoteConstants.ProfileType.DC_Production:
                        if (!m_DC_ProductionTableName.IsNull)
                        {
                            l_return = m_DC_ProductionTableName.Value;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return l_return;
        }

        /// <summary>
        /// Replaces nulls before delegating to the base save: the seven table names and ColumnName
        /// become "", and CreationDate becomes the local current time. These writes change the
        /// object itself, so afterwards those fields read as empty rather than null. FieldName,
        /// FieldType, Description and ToBeDeleted are left as they are.
        /// </summary>
        protected override ReturnCode PrivateSaveIntoDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {
            ReturnCode l_return = ReturnCode.NOT_OK;
            try
            {
                if (AssetTableName.IsNull)
                {
                    AssetTableName.Value = "";
                }
                if (LogsheetTableName.IsNull)
                {
                    LogsheetTableName.Value = "";
                }
                if (LogTableName.IsNull)
                {
                    LogTableName.Value = "";
                }
                if (PlaylistTableName.IsNull)
                {
                    PlaylistTableName.Value = "";
                }
                if (TimeLineTableName.IsNull)
                {
                    TimeLineTableName.Value = "";
                }
                if (EditTableName.IsNull)
                {
                    EditTableName.Value = "";
                }
                if (DC_ProductionTableName.IsNull)
                {
                    DC_ProductionTableName.Value = "";
                }
                if (ColumnName.IsNull)
                {
                    ColumnName.Value = "";
                }
                // CreationDate is stamped only while it is null, so a later save keeps the first
                // timestamp instead of overwriting it.
                if (CreationDate.IsNull)
                {
                    CreationDate.Value = DateTime.Now;
                }
                // Runs only after all the defaults above are in place, so the base save sees them.
                // If anything throws, the exception is logged and NOT_OK, the initial value, is
                // returned.
                l_return = base.PrivateSaveIntoDB(_dbTransaction, _resetWasChanged);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return l_return;
        }

      /// <summary>
      /// Produces text such as "DAUFProfileDefinition{name: X fieldType:Y}", with FieldType
      /// appended through its own ToString. If building that text throws, the exception is logged
      /// and the base ToString result is returned instead.
      /// </summary>
      public override string ToString()
      {
         try
         {
            return "DAUFProfileDefinition{" + "name: " + FieldName.IPD_SafeToString() + " fieldType:" 
               + FieldType + "}";
         }
         catch (Exception e)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            return base.ToString();
         }
      }

   }
}
