/*
 * Maps one row of the LogsheetAccess table onto a data object. The UserID, LogsheetId and
 * IsProprio columns are exposed as DataPrimitif holders tagged with FieldDBName attributes. The
 * shared DataObjectBase machinery works from the binding dictionaries and table name exposed here.
 * Those three are kept in static fields, so every instance reads and writes the same maps while
 * keeping its own column values.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  [Serializable]
  [TableDBName("LogsheetAccess")]
  internal class LogsheetAccess : DataObjectBase<IDALogsheetAccess, LogsheetAccess>, IDALogsheetAccess
  {
    #region Static

    /// <summary>
    /// Static, so each binding map is set once for the type and shared by all LogsheetAccess
    /// objects; the overriding properties below only read and write these fields.
    /// </summary>
    private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
    private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
    private static string s_TableName = string.Empty;

    internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
    {
      get { return s_PropertiesBinding; }
      set { s_PropertiesBinding = value; }
    }

    public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
    {
      get { return s_DBPropertiesBinding; }
      set { s_DBPropertiesBinding = value; }
    }

    public override string TableName
    {
      get { return s_TableName; }
      set { s_TableName = value; }
    }

    #endregion

    #region Member

    /// <summary>
    /// Created with the object, so the mapped properties below never hand back an unset holder.
    /// </summary>
    private DataPrimitif<int> m_UserID = new DataPrimitif<int>();
    private DataPrimitif<int> m_LogsheetId = new DataPrimitif<int>();
    private DataPrimitif<bool> m_IsProprio = new DataPrimitif<bool>();

    #endregion

    #region Constructor

    public LogsheetAccess()
      : base("LogsheetAccess", 0, 0)
    {
    }

    #endregion

    #region Att mapping

    [FieldDBName(true, "UserID", false, false, true, true, true)]
    public DataPrimitif<int> UserID { get { return m_UserID; } }
    [FieldDBName(true, "LogsheetId", false, false, true, true, true)]
    public DataPrimitif<int> LogsheetId { get { return m_LogsheetId; } }
    [FieldDBName(true, "IsProprio", false, true, false, false, false)]
    public DataPrimitif<bool> IsProprio { get { return m_IsProprio; } }

    #endregion
  }
}
